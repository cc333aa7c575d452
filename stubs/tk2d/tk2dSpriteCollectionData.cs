// Stand-in for 2D Toolkit's sprite collection: there is no art here, so a collection is only a list of
// sprite definitions by name. Asking for a new name adds it.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteDefinition
{
    public string name;
}

public class tk2dSpriteCollectionData : MonoBehaviour
{
    public List<tk2dSpriteDefinition> spriteDefinitions = new List<tk2dSpriteDefinition>();

    public int GetSpriteIdByName(string name)
    {
        for (int i = 0; i < spriteDefinitions.Count; i++)
        {
            if (spriteDefinitions[i].name == name) return i;
        }
        spriteDefinitions.Add(new tk2dSpriteDefinition { name = name });
        return spriteDefinitions.Count - 1;
    }

    // The definition at an id; an id past the end is filled in with definitions named after their number.
    public tk2dSpriteDefinition GetDefinition(int id)
    {
        if (id < 0) return null;
        while (spriteDefinitions.Count <= id)
        {
            spriteDefinitions.Add(new tk2dSpriteDefinition { name = spriteDefinitions.Count.ToString() });
        }
        return spriteDefinitions[id];
    }
}
