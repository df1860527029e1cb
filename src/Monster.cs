using UnityEngine;
using System;

/// <summary>
/// Monster.
/// </summary>
[System.Serializable]
public class Monster : MonoBehaviour
{
    public MonsterModel model;

    public Character hero;

    public float moveSpeed;

    public float turnSpeed;

    /// <summary>
    /// Init the specified c.
    /// </summary>
    /// <param name="c">C.</param>
    public virtual void init(Character c)
    {
        hero = c;
        // The cube is created at the root and only then parented, so localPosition is reset to put
        // it on this object.
        GameObject go = GameObject.CreatePrimitive(PrimitiveType.Cube);
        model = go.AddComponent("MonsterModel") as MonsterModel;
        moveSpeed = 1f;
        turnSpeed = 90f;
        // set the graphics
        model.transform.parent = transform;
        model.transform.localPosition = new Vector3(0, 0, 0);
        model.name = "Character Model";
        model.renderer.material.mainTexture = (Texture2D)Resources.Load("Textures/gem1", typeof(Texture2D));
        model.renderer.material.color = new Color(1, 1, 1);
        model.renderer.material.shader = Shader.Find("Transparent/Diffuse");
        // set the collider.
        go.collider.enabled = false;
        BoxCollider box = go.AddComponent(typeof(BoxCollider)) as BoxCollider;
        box.isTrigger = true;
        box.size = new Vector3(0.5f, 0.5f, 0.5f);
        // A kinematic rigidbody without gravity lets the trigger report overlaps while the
        // position is still set directly from code.
        go.AddComponent(typeof(Rigidbody));
        ((Rigidbody)go.GetComponent(typeof(Rigidbody))).isKinematic = true;
        ((Rigidbody)go.GetComponent(typeof(Rigidbody))).useGravity = false;
        ((Rigidbody)go.GetComponent(typeof(Rigidbody))).inertiaTensor = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// Move this instance.
    /// </summary>
    public virtual void move()
    {
        // Steps along the model's local up, which the turn methods rotate, not along this object's
        // own transform; speed is per second via deltaTime.
        transform.position = transform.position + model.transform.up * Time.deltaTime * moveSpeed;
    }

    /// <summary>
    /// Move the specified multiplier.
    /// </summary>
    /// <param name="multiplier">Multiplier.</param>
    public virtual void move(float multiplier)
    {
        transform.position = transform.position + model.transform.up * Time.deltaTime * moveSpeed * multiplier;
    }

    /// <summary>
    /// Moves the back.
    /// </summary>
    public virtual void moveBack()
    {
        transform.position = transform.position + -1 * model.transform.up * Time.deltaTime * moveSpeed;
    }

    /// <summary>
    /// Moves the back.
    /// </summary>
    /// <param name="multiplier">Multiplier.</param>
    public virtual void moveBack(float multiplier)
    {
        transform.position = transform.position + -1 * model.transform.up * Time.deltaTime * moveSpeed * multiplier;
    }

    /// <summary>
    /// Moves the left.
    /// </summary>
    public virtual void moveLeft()
    {
        transform.position = transform.position + -1 * model.transform.right * Time.deltaTime * moveSpeed;
    }

    /// <summary>
    /// Moves the left.
    /// </summary>
    /// <param name="multiplier">Multiplier.</param>
    public virtual void moveLeft(float multiplier)
    {
        transform.position = transform.position + -1 * model.transform.right * Time.deltaTime * moveSpeed * multiplier;
    }

    /// <summary>
    /// Moves the right.
    /// </summary>
    public virtual void moveRight()
    {
        transform.position = transform.position + 1 * model.transform.right * Time.deltaTime * moveSpeed;
    }

    /// <summary>
    /// Moves the right.
    /// </summary>
    /// <param name="multiplier">Multiplier.</param>
    public virtual void moveRight(float multiplier)
    {
        transform.position = transform.position + 1 * model.transform.right * Time.deltaTime * moveSpeed * multiplier;
    }

    /// <summary>
    /// Turns the right.
    /// </summary>
    /// <param name="multiplier">Multiplier.</param>
    public virtual void turnRight(float multiplier)
    {
        // Negative z is clockwise in Unity's 2D view, which is why right turns multiply by -1.
        model.transform.eulerAngles = model.transform.eulerAngles + new Vector3(
			0,
			0,
			Time.deltaTime * turnSpeed * multiplier * -1);
    }

    /// <summary>
    /// Turns the right.
    /// </summary>
    public virtual void turnRight()
    {
        turnRight(1);
    }

    /// <summary>
    /// Turns the left.
    /// </summary>
    /// <param name="multiplier">Multiplier.</param>
    public virtual void turnLeft(float multiplier)
    {
        model.transform.eulerAngles = model.transform.eulerAngles + new Vector3(
			0,
			0,
			Time.deltaTime * turnSpeed * multiplier * 1);
    }

    /// <summary>
    /// Turns the left.
    /// </summary>
    public virtual void turnLeft()
    {
        turnLeft(1);
    }

    /// <summary>
    /// Distances to hero.
    /// </summary>
    /// <returns>The distance to the hero.</returns>
    public virtual float distanceToHero()
    {
        // Needs hero and hero.model assigned, so init must run before Update.
        return Vector3.Magnitude(model.transform.position - hero.model.transform.position);
    }

    /// <summary>
    /// Turns to hero.
    /// </summary>
    /// <param name="multiplier">Multiplier.</param>
    public virtual void turnToHero(float multiplier)
    {
        Vector3 offset = model.transform.position - hero.model.transform.position;
        // Converts the offset into degrees measured from +y, then shifts it into 0..360. The
        // offset points from the hero to this monster, so the angle faces away from the hero.
        // Example: monster directly right of the hero gives atan2(0,1)=0, minus 90, so -90,
        // wrapped to 270.
        float newAngle = Mathf.Atan2(offset.y, offset.x) * 180 / (float)Math.PI - 90;
        if (newAngle < 0)
        {
            newAngle += 360;
        }

        float turnDir = -1;
        // Picks the shorter way round: the current z angle minus the target, kept in 0..360,
        // decides between +1 and -1. Example: current 10, target 270 gives (10+90)%360=100, under
        // 180, so turnDir=1.
        if ((model.transform.eulerAngles.z + (360 - newAngle)) % 360 < 180)
        {
            turnDir = 1;
        }

        // Turns at most turnSpeed*multiplier degrees per second and never snaps, so the facing
        // oscillates around the target instead of settling on it.
        model.transform.eulerAngles = model.transform.eulerAngles + new Vector3(
			0,
			0,
			Time.deltaTime * turnSpeed * turnDir * multiplier);
    }

    /// <summary>
    /// Turns to hero.
    /// </summary>
    public virtual void turnToHero()
    {
        turnToHero(1);
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    public virtual void Update()
    {
        circlingBehaviour(2);
    }

    /// <summary>
    /// Circlings the behaviour.
    /// </summary>
    /// <param name="distance">Distance.</param>
    public virtual void circlingBehaviour(float distance)
    {
        // Strafing right while always turning gives the circling motion; the radius depends on
        // moveSpeed and turnSpeed.
        moveRight();
        turnToHero();
        // Inside the given distance it backs off, otherwise it closes in, so it hovers near that
        // range rather than stopping at it.
        if (distanceToHero() <= distance)
        {
            moveBack();
        }
        else
        {
            move();
        }
    }
}
