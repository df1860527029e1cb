using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Game, the start: makes the room, the hero with its sword, a monster and the gems.
/// </summary>
[System.Serializable]
public class Game : MonoBehaviour
{
    public List<Tile> tiles = new List<Tile>();

    public Character hero;

    public Weapon weapon;

    public Monster monster;

    public List<gem> gems = new List<gem>();

    /// <summary>
    /// Start this instance.
    /// </summary>
    public virtual void Start()
    {
        for (int x = -2; x <= 2; x++)
        {
            for (int y = -2; y <= 2; y++)
            {
                Tile tile = create("Tile", x, y) as Tile;
                tile.init(x == -2 || x == 2 || y == -2 || y == 2 ? "Wall" : "Floor");
                tiles.Add(tile);
            }
        }
        hero = create("Character", 0, 0) as Character;
        hero.init();
        weapon = hero.gameObject.AddComponent("Weapon") as Weapon;
        weapon.init(hero);
        monster = create("Monster", 2, 2) as Monster;
        monster.init(hero);
        for (int type = 1; type <= 4; type++)
        {
            gem g = create("gem", type - 2.5f, -1) as gem;
            g.init(type);
            gems.Add(g);
        }
    }

    /// <summary>
    /// Creates an object named after the script it carries, placed at x, y.
    /// </summary>
    /// <returns>The script.</returns>
    public virtual Component create(string script, float x, float y)
    {
        GameObject go = new GameObject();
        go.name = script;
        go.transform.position = new Vector3(x, y, 0);
        return go.AddComponent(script);
    }
}
