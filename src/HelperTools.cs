/*
 * Shared static helpers for three jobs: placing points on the ground, spawning prefabs from
 * Resources folders and walking Transform hierarchies. The ground helpers cast a ray straight down
 * onto a single physics layer. Each New* method loads a prefab from its own folder and
 * instantiates a copy, or returns null when the asset is absent. The hierarchy helpers search or
 * collect descendants recursively.
 */
using UnityEngine; 
using System.Collections.Generic;
 
public static class HelperTools 
{ 
    //get ground point
    public static Vector3 GetGroundPoint( Vector3 pos )
    {
	    // The ray always starts at height 200, whatever pos.y is, and its 500-unit length reaches
	    // down to y = -300, so ground outside that band is not found. Only colliders on layer 8
	    // (mask 1 << 8) are hit; objects on other layers in between are ignored.
	    Vector3 onGround = pos;
	    onGround.y = 200.0f;
	    Ray ray = new Ray( onGround, Vector3.down);
	    RaycastHit hitinfo;
	    if( Physics.Raycast( ray, out hitinfo, 500.0f, 1 << 8) ){
		    return hitinfo.point;
	    }
    	
	    // On a miss the input is returned unchanged, including its original y, so the result alone
	    // does not tell a miss from a hit.
	    Debug.Log("can't find ground point!!");
	    return pos;
    }

    /// <summary>
    /// Uses the same ray as the overload above. normal is written only on a hit and keeps the
    /// caller's value on a miss, so it should be initialised before calling.
    /// </summary>
    public static Vector3 GetGroundPoint( Vector3 pos, ref Vector3 normal )
    {
	    Vector3 onGround = pos;
	    onGround.y = 200.0f;
	    Ray ray = new Ray( onGround, Vector3.down);
	    RaycastHit hitinfo;
	    if( Physics.Raycast( ray, out hitinfo, 500.0f, 1 << 8) ){
		    normal = hitinfo.normal;
		    return hitinfo.point;
	    }
    	
	    Debug.Log("can't find ground point!!");
	    return pos;
    }

    /// <summary>
    /// The New* helpers differ only in the Resources folder that name is appended to, e.g.
    /// NewUI("Bag") loads UIPrefab/UI/Bag. A missing asset logs and returns null, and the cast to
    /// GameObject throws if the asset found is some other type. Each call creates a new instance.
    /// </summary>
    public static GameObject NewUI( string name )
    {
	    Object asset = Resources.Load("UIPrefab/UI/"+name);
	    if( asset == null ){
		    Debug.Log( name+" is not exit!" );
		    return null;
	    }
	    GameObject gameObj = (GameObject)Object.Instantiate(asset);
	    return gameObj;
    }

    public static GameObject NewChapterUI( string name )
    {
	    Object asset = Resources.Load("UIPrefab/ChapterUI/"+name);
	    if( asset == null ){
		    Debug.Log( name+" is not exit!" );
		    return null;
	    }
	    GameObject gameObj = (GameObject)Object.Instantiate(asset);
	    return gameObj;
    }

    public static GameObject NewIcon( string name )
    {
	    Object asset = Resources.Load("UIPrefab/Icon/"+name);
	    if( asset == null ){
		    Debug.Log( name+" is not exit!" );
		    return null;
	    }
	    GameObject gameObj = (GameObject)Object.Instantiate(asset);
	    return gameObj;
    }

    public static GameObject NewGuide( string name )
    {
	    Object asset = Resources.Load("UIPrefab/GuideUI/"+name);
	    if( asset == null ){
		    Debug.Log( name+" is not exit!" );
		    return null;
	    }
	    GameObject gameObj = (GameObject)Object.Instantiate(asset);
	    return gameObj;
    }

    public static GameObject NewHero( string name )
    { 
	    Object asset = Resources.Load("CharacterPrefab/"+name);
	    if( asset == null ){
		    Debug.Log( name+" is not exit!" );
		    return null;
	    }
	    GameObject gameObj = (GameObject)Object.Instantiate(asset);
	    return gameObj;
    }

    public static GameObject NewMaster( string name )
    {
	    Object asset = Resources.Load("MasterPrefab/"+name);
	    if( asset == null ){
		    Debug.Log( name+" is not exit!" );
		    return null;
	    }
	    GameObject gameObj = (GameObject)Object.Instantiate(asset);
	    return gameObj;
    }

    public static GameObject NewSceneObj( string name )
    {
	    Object asset = Resources.Load("ScenePrefab/"+name);
	    if( asset == null ){
		    Debug.Log( name+" is not exit!" );
		    return null;
	    }
	    GameObject gameObj = (GameObject)Object.Instantiate(asset);
	    return gameObj;
    }

    public static GameObject NewSkillParticle( string name )
    {
	    Object asset = Resources.Load("SkillParticlePrefab_new/"+name);
	    if( asset == null ){
		    Debug.Log( name+" is not exit!" );
		    return null;
	    }
	    GameObject gameObj = (GameObject)Object.Instantiate(asset);
	    return gameObj;
    }

    public static GameObject NewBuffParticle( string name )
    {
	    Object asset = Resources.Load("BuffParticle_new/"+name);
	    if( asset == null ){
		    Debug.Log( name+" is not exit!" );
		    return null;
	    }
	    GameObject gameObj = (GameObject)Object.Instantiate(asset);
	    return gameObj;
    }

    public static GameObject NewUIParticle( string name )
    {
	    Object asset = Resources.Load("UI_ParticlePrefab/"+name);
	    if( asset == null ){
		    Debug.Log( name+" is not exit!" );
		    return null;
	    }
	    GameObject gameObj = (GameObject)Object.Instantiate(asset);
	    return gameObj;
    }

    public static GameObject NewEquipObj( string name )
    {
	    Object asset = Resources.Load("EquipPrefab/"+name);
	    if( asset == null ){
		    Debug.Log( name+" is not exit!" );
		    return null;
	    }
	    GameObject gameObj = (GameObject)Object.Instantiate(asset);
	    return gameObj;
    }

    public static GameObject NewSystem( string name )
    {
	    Object asset = Resources.Load("System/"+name);
	    if( asset == null ){
		    Debug.Log( name+" is not exit!" );
		    return null;
	    }
	    GameObject gameObj = (GameObject)Object.Instantiate(asset);
	    return gameObj;
    }

    /// <summary>
    /// Depth-first search that checks the node itself before its children, in child index order,
    /// and returns the first match. If several descendants share the name, the one reached first
    /// wins. An empty targetName returns parent at once, and no match gives null.
    /// </summary>
    public static Transform FindChildTransform( this Transform parent, string targetName )
	{
		if( parent.name == targetName || targetName == string.Empty ){
			return parent;
		}

		int num = parent.childCount;		
		for( int i = 0; i < num; ++i ){
			Transform childTransform = FindChildTransform( parent.GetChild(i), targetName );
			if( childTransform != null ){
				return childTransform;
			}		
		}

		return null;
	}

	/// <summary>
	/// Returns a new list. When contain_self is true, parent comes first, followed by the
	/// descendants in the order the recursive overload adds them.
	/// </summary>
	public static List<Transform> GetChildrenTransform( Transform parent, bool contain_self )
	{
		List<Transform> children = new List<Transform>();
		
		if( contain_self ){
			children.Add( parent );
		}
		
		GetChildrenTransform( children, parent );
		return children;
	}
	
	/// <summary>
	/// Adds each child only after all of its own descendants (post-order). For A with child B,
	/// whose child is C, this yields [C, B], or [A, C, B] when contain_self is true.
	/// </summary>
	static void GetChildrenTransform( List<Transform> list, Transform parent )
	{
		int num = parent.childCount;
		for( int i = 0; i < num; ++i ){
			Transform child = parent.GetChild(i);
			GetChildrenTransform( list, child );
			list.Add( child );
		}
	}
}
