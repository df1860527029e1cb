/*
 * Builds a sprite weapon held by a character and swings it when a key is pressed. init registers
 * the weapon with its owner, creates an object with a trigger collider and a kinematic rigidbody,
 * parents it to the owner's model at a base pose and adds the sprite. Update starts the swing
 * coroutine only when neither the swinging flag nor the recovering flag is set, so each swing must
 * finish before the next can start.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Weapon : MonoBehaviour{
	
	public Character owner;
	public WeaponModel model;
	public Vector3 baseRotation;
	public Vector3 basePosition;
	public bool swinging;
	public bool recovering;
	
	public virtual void init(object c){
		swinging = false;
		recovering = false;
		owner = c as Character;
		owner.setWeapon(this);
		
		GameObject go = new GameObject();
		go.name = "Weapon";
		baseRotation = new Vector3(0,0,-55);
		basePosition = new Vector3(0,0,0);
		
		go.AddComponent(typeof(BoxCollider));
        (go.GetComponent(typeof(BoxCollider)) as BoxCollider).isTrigger = true;
        (go.GetComponent(typeof(BoxCollider)) as BoxCollider).size = new Vector3(0.1f, 2, 0.5f);

        go.AddComponent(typeof(Rigidbody));
        (go.GetComponent(typeof(Rigidbody)) as Rigidbody).isKinematic = true;
        (go.GetComponent(typeof(Rigidbody)) as Rigidbody).useGravity = false;
        (go.GetComponent(typeof(Rigidbody)) as Rigidbody).inertiaTensor = new Vector3(1,1,1);

		model = go.AddComponent("WeaponModel") as WeaponModel;
		
		model.transform.parent = owner.model.transform;
		model.transform.localPosition = basePosition;
		model.transform.localEulerAngles = baseRotation;
		
		SpriteRenderer sword = go.AddComponent("SpriteRenderer") as SpriteRenderer;
		sword.sprite = Sprite.Create((Texture2D)Resources.Load("Textures/stick2",typeof(Texture2D)),new Rect(40,0,60,100),new Vector2(0.5f,0),100);
		
	}
	
	public virtual IEnumerator swing(int angle, float time ,float recovery){ //rotating around the z-axis. up is 0, pos is c'wise
		swinging = true;
		float t = 0;
		while(t < time){
			t += Time.deltaTime;
			// Turning angle/time degrees per second for time seconds gives about angle degrees in
			// total. For example, 110 degrees over 0.3 s is about 367 degrees per second.
			model.transform.RotateAround(model.transform.position,Vector3.forward,(angle/time) * Time.deltaTime);
			yield return null;
		}
		swinging = false;
		recovering = true;
		while(t < time + recovery){
			t += Time.deltaTime;
			model.transform.RotateAround(model.transform.position,Vector3.forward,(-angle/recovery) * Time.deltaTime);
			yield return null;
		}
		// Setting the base pose again removes any drift left by the last frame's step past the end
		// time.
		model.transform.localEulerAngles = baseRotation;
		model.transform.localPosition = basePosition;
		recovering = false;
	}
	 
	public virtual void Update(){
		
		if( Input.GetKeyDown("left shift") && !swinging && !recovering){
			StartCoroutine(swing(110,0.3f,1));
		}
	}
}
