/*
 * Builds one map tile as a cube whose built-in collider is disabled and replaced by a unit box
 * collider, solid for a wall and a trigger for a floor, then lets the matching model parent and
 * texture itself.
 */
using UnityEngine;

[System.Serializable]
public class Tile : MonoBehaviour{
	
	public GameObject modelObject;
	public BoxCollider box;
	
	public virtual void init(string type){
		modelObject = GameObject.CreatePrimitive(PrimitiveType.Cube);
		
		modelObject.collider.enabled = false;
		modelObject.SetActive(false);
		
		// Any other string, null included, gives a floor tile.
		if(type == "Wall"){
			Component c = modelObject.AddComponent("TileWallModel");
			box = modelObject.AddComponent("BoxCollider") as BoxCollider;
			box.center = c.transform.position;
			box.size = new Vector3(1,1,1);
			((TileWallModel)c).init(this);
		}
		else{
			Component c = modelObject.AddComponent("TileFloorModel");
			box = modelObject.AddComponent("BoxCollider") as BoxCollider;
			box.center = c.transform.position;
			box.size = new Vector3(1,1,1);
			box.isTrigger = true;
			((TileFloorModel)c).init(this);
		}
		
		modelObject.SetActive(true);
	}
	
	public virtual void Main(){
	}
}
