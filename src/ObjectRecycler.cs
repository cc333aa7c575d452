using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;


/// <summary>
/// Pool of inactive copies of one prefab; an object counts as free whenever it is inactive, so any
/// code deactivating a pooled object returns it to the pool.
/// </summary>
public class ObjectRecycler  {


	private List<GameObject> listObject;		// list of recyclable objects
	private GameObject objectToRecycle;		// object to recycle
    private Transform tParent;



	public delegate void ObjectRecyclerChangedEventHandler(int available, int total);
	public event ObjectRecyclerChangedEventHandler onObjectRecyclerChanged;

	public GameObject gameObject{
		get{return objectToRecycle;} 												// get the object to recycle gameobject
		set{}
	}

	public ObjectRecycler()
	{
	}

	/// <summary>
	/// ObjectRecycler constructor. Creates a pool of recyclable objects of type Type and the size of totalObjectAtStart.
	/// </summary>
	/// <param name="go">Object to recycle</param>
	/// <param name="totalObjectAtStart">number of objects to create in the pool</param>
	public ObjectRecycler(GameObject go, int totalObjectAtStart, Transform parent = null)
	{

		listObject = new List<GameObject>(totalObjectAtStart);

		objectToRecycle = go;
        tParent = parent;
		for (int i = 0; i<totalObjectAtStart;i++)
		{

			// Copies start inactive so they count as free right away.
			GameObject newObject = Object.Instantiate(go) as GameObject;
            newObject.transform.parent = tParent;
            newObject.gameObject.SetActive(false);
			listObject.Add(newObject);
		}
	}

	/// <summary>
	/// ObjectRecycler threading warming effect.
	/// </summary>
	/// <returns>The recycler threading.</returns>
	/// <param name="go">Go.</param>
	/// <param name="totalObjectAtStart">Total object at start.</param>
	/// <param name="parent">Parent.</param>
	public IEnumerator ObjectRecyclerThreading(GameObject go, int totalObjectAtStart, Transform parent = null)
	{
		// Same as the constructor but spreads creation over frames, one instance per yield; the
		// pool is only complete after the coroutine finishes.
		listObject = new List<GameObject>(totalObjectAtStart);
		
		objectToRecycle = go;
        tParent = parent;
		
		for (int i = 0; i<totalObjectAtStart;i++)
		{
			GameObject newObject = Object.Instantiate(go) as GameObject;
            newObject.transform.parent = tParent;
            newObject.gameObject.SetActive(false);
			listObject.Add(newObject);
			
			yield return null;
		}
	}

	/// <summary>
	/// Gets the next availasble free object from the pool. If no free objects are available, it creates a new objects and add it to the pool.
	/// </summary>
	/// <value>next available free GameObject.</value>
	public GameObject nextFree
	{
		// Never returns null: when all objects are active the pool grows by one, with no upper
		// bound.
		get
		{
			GameObject freeObject;
			
			// find next available object
			freeObject = listObject.Where(item => !item.activeSelf).FirstOrDefault();
						
			// if none - create one
			if (freeObject == null)
			{
				freeObject = Object.Instantiate(objectToRecycle) as GameObject;
                freeObject.transform.parent = tParent;
				listObject.Add(freeObject);
			}
			freeObject.SetActive(true);
			return freeObject;
		}
	}

    /// <summary>
    /// Same as nextFree but without returning the object.
    /// </summary>
    public void AwakeNext()
    {
        GameObject freeObject;

        // find next available object
        freeObject = listObject.Where(item => !item.activeSelf).FirstOrDefault();

        // if none - create one
        if (freeObject == null)
        {
            freeObject = Object.Instantiate(objectToRecycle) as GameObject;
            freeObject.transform.parent = tParent;
            listObject.Add(freeObject);
        }
        freeObject.SetActive(true);
    }

	/// <summary>
	/// Frees the object.
	/// </summary>
	/// <param name="objectToFree">Object to free.</param>
	public void freeObject(GameObject objectToFree)
	{
		// Any GameObject can be passed; it is deactivated even if it does not belong to this pool.
		objectToFree.gameObject.SetActive(false);
		fireRecycledEvent();
	}

	/// <summary>
	/// Gets the total number of currently active objects.
	/// </summary>
	/// <returns>The alive count.</returns>
	public int GetAliveCount()
	{
		int result = 0;
		for(int i = 0; i < listObject.Count; ++i)
		{
			if(listObject[i].activeSelf)
				++result;
		}
		return result;
	}


	/// <summary>
	/// Gets the all object.
	/// </summary>
	/// <returns>The all object.</returns>
	public List<GameObject> GetAllObject()
	{
		// The live list is returned, so callers' changes alter the pool itself.
		return listObject;
	}

	/// <summary>
	/// Releases all objects in the pool.
	/// </summary>
	public void allFree()
	{
		for(int i = 0; i < listObject.Count; ++i)
		{
			listObject[i].SetActive(false);
			// Fires once per object, so listeners see the free count rise step by step.
			fireRecycledEvent();
		}
	}

	/// <summary>
	/// Removes all objects from the pool.
	/// </summary>
	public void allDeleteObject() 
	{
		//Clean it up
		for (int i = 0; i < listObject.Count; i++)
		{
			// Destroy is deferred to the end of the frame; the list is emptied immediately anyway.
			GameObject.Destroy(listObject[i].gameObject);
			listObject[i] = null;
		}
		listObject.Clear();
		listObject.TrimExcess();
		// After this, nextFree on an empty pool tries to instantiate null.
		objectToRecycle = null;
	}

	private void fireRecycledEvent()
	{
		if (onObjectRecyclerChanged != null)
		{
			// Counts inactive objects only when someone listens, avoiding the scan otherwise.
			var free = listObject.Where(item => !item.activeSelf);
			onObjectRecyclerChanged(free.Count(), listObject.Count);
		}
	}


}
