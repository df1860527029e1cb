using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ActorTests : SceneTest
{
    /// <summary>
    /// init builds the hero's cube model as a child at the hero's own position.
    /// </summary>
    static Character Hero(float x = 0, float y = 0)
    {
        Character hero = Make<Character>(x, y);
        hero.init();
        return hero;
    }

    static Monster Spawn(Character hero, float x, float y)
    {
        Monster monster = Make<Monster>(x, y);
        monster.init(hero);
        return monster;
    }

    [Fact]
    public void SpawnMonster_SetsItsOwnTriggerBoxAndKinematicBody()
    {
        Monster monster = Spawn(Hero(), 3, 0);
        GameObject cube = monster.model.gameObject;

        Near(new Vector3(3, 0, 0), monster.model.transform.position);
        Assert.Equal("gem1", monster.model.renderer.material.mainTexture.name);
        // collider returns the first Collider in the order added, which is the one the primitive
        // came with, so the box the monster adds for itself has to be found with FindLast.
        Assert.False(cube.collider.enabled);
        Assert.False(cube.collider.isTrigger);
        BoxCollider added = (BoxCollider)cube.components.FindLast(c => c is BoxCollider);
        Assert.True(added.enabled);
        Assert.True(added.isTrigger);
        Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), added.size);
        Rigidbody body = (Rigidbody)cube.GetComponent(typeof(Rigidbody));
        Assert.True(body.isKinematic);
        Assert.False(body.useGravity);
        Assert.Equal(1, monster.moveSpeed);
        Assert.Equal(90, monster.turnSpeed);
    }

    [Fact]
    public void SteerMonster_StepsAlongTheModelsUpAndRightAndTurnsAboutZ()
    {
        Monster monster = Spawn(Hero(0, 10), 0, 0);
        Engine.Frame(0.5f);
        // Set after the frame, so each step below starts from 90 degrees.
        monster.model.transform.eulerAngles = new Vector3(0, 0, 90);

        // Frame(0.5f) left deltaTime at 0.5, so moveSpeed 1 gives a step of 0.5 and turnSpeed 90
        // gives a turn of 45. At 90 degrees the model's up is (-1, 0) and its right is (0, 1). So
        // move should shift x by -0.5, moveBack(2) by +1, moveLeft should shift y by -0.5 and
        // moveRight(2) by +1. turnLeft takes 90 to 135 and turnRight(2) takes 135 to 45.
        Step(monster, monster.move, -0.5f, 0);
        Step(monster, () => monster.moveBack(2), 1, 0);
        Step(monster, monster.moveLeft, 0, -0.5f);
        Step(monster, () => monster.moveRight(2), 0, 1);
        monster.turnLeft();
        Assert.Equal(135, monster.model.transform.eulerAngles.z, 3);
        monster.turnRight(2);
        Assert.Equal(45, monster.model.transform.eulerAngles.z, 3);
    }

    /// <summary>
    /// Reads the monster object's own position, not its model's, before and after a single call.
    /// </summary>
    static void Step(Monster monster, Action step, float dx, float dy)
    {
        Vector3 before = monster.transform.position;
        step();
        Near(before + new Vector3(dx, dy, 0), monster.transform.position);
    }

    [Fact]
    public void MonsterUpdate_ClosesInBeyondTwoUnitsAndBacksOffInside()
    {
        Character hero = Hero();
        Monster far = Spawn(hero, 3, 0);
        Monster near = Spawn(hero, 1, 0);
        // At 90 degrees the model's up is (-1, 0), pointing at the hero from both monsters. One
        // 0.1 s frame at moveSpeed 1 should bring the far monster from 3 to about 2.9 and push the
        // near one from 1 to about 1.1.
        far.model.transform.eulerAngles = new Vector3(0, 0, 90);
        near.model.transform.eulerAngles = new Vector3(0, 0, 90);

        Engine.Frame(0.1f);

        Assert.InRange(far.distanceToHero(), 2.85f, 2.95f);
        Assert.InRange(near.distanceToHero(), 1.05f, 1.15f);
    }

    [Fact]
    public void TurnToHero_TakesTheShorterWayFromEitherSide()
    {
        Monster monster = Spawn(Hero(), 0, 3);
        Engine.Frame(0.1f);

        // The hero is straight below at y 3, so the monster should face 180. A 0.1 s frame at 90
        // degrees a second allows 9 degrees, so 170 becomes 179 and 190 becomes 181. At y -3 the
        // target is 0, so 350 becomes 359 and 10 becomes 1.
        Assert.Equal(179, TurnedFrom(monster, 3, 170), 2);
        Assert.Equal(181, TurnedFrom(monster, 3, 190), 2);
        Assert.Equal(359, TurnedFrom(monster, -3, 350), 2);
        Assert.Equal(1, TurnedFrom(monster, -3, 10), 2);
    }

    static float TurnedFrom(Monster monster, float y, float angle)
    {
        monster.transform.position = new Vector3(0, y, 0);
        monster.model.transform.eulerAngles = new Vector3(0, 0, angle);
        monster.turnToHero();
        return monster.model.transform.eulerAngles.z;
    }

    /// <summary>
    /// Adds the script by class name, as Game.Start does, before init links it to the hero.
    /// </summary>
    static Weapon Arm(Character hero)
    {
        Weapon weapon = hero.gameObject.AddComponent("Weapon") as Weapon;
        weapon.init(hero);
        return weapon;
    }

    [Fact]
    public void ArmHero_HoldsATriggerSwordCutFromStick2()
    {
        Character hero = Hero(2, 1);
        Weapon weapon = Arm(hero);
        GameObject sword = weapon.model.gameObject;

        Assert.Same(weapon, hero.weapon);
        Assert.Equal("Weapon", sword.name);
        Assert.True(((BoxCollider)sword.GetComponent(typeof(BoxCollider))).isTrigger);
        Assert.True(((Rigidbody)sword.GetComponent(typeof(Rigidbody))).isKinematic);
        Assert.Same(hero.model.transform, weapon.model.transform.parent);
        Near(new Vector3(2, 1, 0), weapon.model.transform.position);
        // 305 is the base pose of -55 degrees, read back in 0..360.
        Assert.Equal(305, weapon.model.transform.localEulerAngles.z, 3);
        Sprite sprite = ((SpriteRenderer)sword.GetComponent(typeof(SpriteRenderer))).sprite;
        Assert.Equal("stick2", sprite.texture.name);
        Assert.Equal(new Rect(40, 0, 60, 100), sprite.rect);
        // Sprite.Create keeps the pivot in pixels of the rect, so (30, 0) comes from a normalised
        // (0.5, 0): the middle of the bottom edge of the 60 by 100 cut.
        Assert.Equal(new Vector2(30, 0), sprite.pivot);
    }

    [Fact]
    public void Swing_TurnsOutAndBackToTheBasePoseAndIgnoresShiftUntilRecovered()
    {
        Weapon weapon = Arm(Hero());
        Transform model = weapon.model.transform;
        Engine.Frame(1f / 60);
        Engine.Frame(1f / 60, "left shift");
        Assert.True(weapon.swinging);

        // Shift stays pressed in every frame of the swing and the recovery, so neither one can be
        // restarted by it.
        while (weapon.swinging)
        {
            Engine.Frame(1f / 60, "left shift");
        }
        Assert.True(weapon.recovering);
        // +110 from -55, less the first step back taken in the frame that ends the swing.
        Assert.Equal(55 - 110f / 60, model.localEulerAngles.z, 1);
        while (weapon.recovering)
        {
            Engine.Frame(1f / 60, "left shift");
        }
        // A last keyless frame, so no press can begin a swing before the checks.
        Engine.Frame(1f / 60);

        Assert.False(weapon.swinging);
        Assert.Equal(305, model.localEulerAngles.z, 3);
        Assert.Equal(new Vector3(0, 0, 0), model.localPosition);
    }

    [Fact]
    public void Example_StartsTheGameAndPrintsTheScene()
    {
        TextWriter stdout = Console.Out;
        StringWriter output = new StringWriter();
        // Three input lines make three frames, and only the second presses shift, which is why the
        // weapon is still swinging at the end.
        Console.SetIn(new StringReader("\nleft shift\n\n"));
        Console.SetOut(output);
        try
        {
            // The program runs against the same static scene the constructor cleared, so its
            // "Game" object becomes scene[0].
            Assembly.Load("Example").EntryPoint.Invoke(null, new object[] { new string[0] });
        }
        finally
        {
            // Restored in finally, so a run that throws still gives the console back.
            Console.SetOut(stdout);
        }

        Game game = (Game)Engine.scene[0].GetComponent(typeof(Game));
        // x and y each run from -2 to 2, which gives 5 by 5 tiles; those on the border are walls.
        Assert.Equal(25, game.tiles.Count);
        foreach (Tile tile in game.tiles)
        {
            Vector3 p = tile.transform.position;
            bool edge = Math.Abs(p.x) == 2 || Math.Abs(p.y) == 2;
            Assert.Equal(edge ? "Tile Wall Model" : "Tile Floor Model", tile.modelObject.name);
        }
        Assert.Same(game.weapon, game.hero.weapon);
        Assert.Same(game.hero, game.monster.hero);
        // The monster starts at (2, 2) and is expected to have moved during the three frames.
        Assert.NotEqual(new Vector3(2, 2, 0), game.monster.transform.position);
        Assert.Equal(new[] { 1, 2, 3, 4 }, game.gems.ConvertAll(g => g.model.gemType));
        Assert.True(game.weapon.swinging);
        // Vector fields and z are printed to one decimal, matching the host's format.
        Assert.Contains("Weapon at (0.0, 0.0, 0.0) z 317.2 scale (1.0, 1.0, 1.0) texture stick2", output.ToString());
        Assert.Contains("Tile Floor Model at (0.0, 0.0, 0.0) z 0.0 scale (1.0, 1.0, 1.0) texture Floor", output.ToString());
    }
}
