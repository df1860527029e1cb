/*
 * This is the wall counterpart of the floor model: init parents the object at the tile's origin,
 * renames it and applies the wall texture with a transparent diffuse shader.
 */
using UnityEngine;

[System.Serializable]
public class TileWallModel : MonoBehaviour{
	
	public Tile owner;
	
	public virtual void init(Tile own){
		
		owner = own;
		
		transform.parent = owner.transform;
		transform.localPosition = new Vector3(0,0,0);
		name = "Tile Wall Model";
			
		renderer.material.mainTexture = (Texture2D)Resources.Load("Textures/Wall",typeof(Texture2D));
		renderer.material.color = new Color(1,1,1);
		renderer.material.shader = Shader.Find("Transparent/Diffuse");
	}
	
	public virtual void Main(){
	}
}
