// Stand-in for 2D Toolkit's sprites: keeps which sprite of which collection is shown, its color and its
// scale. Nothing is drawn.
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
    [SerializeField] tk2dSpriteCollectionData collection;
    [SerializeField] int _spriteId;
    [SerializeField] Color _color = Color.white;
    [SerializeField] Vector3 _scale = Vector3.one;

    // A sprite that was given no collection makes a blank one of its own.
    public tk2dSpriteCollectionData Collection
    {
        get
        {
            if (collection == null) collection = gameObject.AddComponent<tk2dSpriteCollectionData>();
            return collection;
        }
    }

    public int spriteId
    {
        get { return _spriteId; }
        set { _spriteId = value; }
    }

    public Color color
    {
        get { return _color; }
        set { _color = value; }
    }

    public Vector3 scale
    {
        get { return _scale; }
        set { _scale = value; }
    }

    public tk2dSpriteDefinition CurrentSprite
    {
        get { return Collection.GetDefinition(_spriteId); }
    }

    public tk2dSpriteDefinition GetCurrentSpriteDef()
    {
        return CurrentSprite;
    }

    public int GetSpriteIdByName(string name)
    {
        return Collection.GetSpriteIdByName(name);
    }

    public void SetSprite(tk2dSpriteCollectionData newCollection, int newSpriteId)
    {
        collection = newCollection;
        _spriteId = newSpriteId;
    }
}
