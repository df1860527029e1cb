using System;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void LayTile_WallIsSolidAndAnyOtherTypeIsATriggerFloor()
    {
        Tile wall = Make<Tile>(1, 2);
        wall.init("Wall");
        Tile floor = Make<Tile>();
        floor.init("Floor");
        Engine.Frame(1f / 60);

        AssertTile(wall, "Tile Wall Model", "Wall", false);
        AssertTile(floor, "Tile Floor Model", "Floor", true);
        // The model is placed at its tile's position.
        Near(new Vector3(1, 2, 0), wall.modelObject.transform.position);
    }

    static void AssertTile(Tile tile, string name, string texture, bool trigger)
    {
        Assert.Equal(name, tile.modelObject.name);
        Assert.True(tile.modelObject.activeSelf);
        // The primitive's own collider is expected off, while the tile's separate box stays on and
        // is a trigger only on floors.
        Assert.False(tile.modelObject.collider.enabled);
        Assert.True(tile.box.enabled);
        Assert.Equal(trigger, tile.box.isTrigger);
        Assert.Equal(new Vector3(1, 1, 1), tile.box.size);
        Assert.Equal(texture, ((Renderer)tile.modelObject.GetComponent(typeof(Renderer))).material.mainTexture.name);
    }

    [Fact]
    public void PlaceGem_TexturesByTypeAndNoneWhereArtIsMissing()
    {
        gem placed = Make<gem>(3, 4);
        placed.init(2);
        gem bare = Make<gem>();
        // There is no art for type 5, so Resources.Load gives null and no texture is set.
        bare.init(5);

        Assert.Equal("Gem Model", placed.model.name);
        Near(new Vector3(3, 4, 0), placed.model.transform.position);
        Material material = placed.model.renderer.material;
        Assert.Equal("gem2", material.mainTexture.name);
        Assert.Equal(new Color(1, 1, 1), material.color);
        Assert.Equal("Transparent/Diffuse", material.shader.name);
        Assert.Null(bare.model.renderer.material.mainTexture);
    }

    [Fact]
    public void AnimateGem_TypesOneToFourMoveAsTheirCommentsSayAndOthersStayStill()
    {
        gemModel[] models = new gemModel[5];
        for (int type = 1; type <= 5; type++)
        {
            gem g = Make<gem>();
            g.init(type);
            models[type - 1] = g.model;
        }
        for (int frame = 0; frame < 15; frame++)
        {
            Engine.Frame(1f / 60);
        }

        double t = models[0].clock;
        // 15 frames of 1/60 s give t = 0.25.
        Assert.Equal(0.25, t, 3);
        Assert.Equal(90, models[0].transform.eulerAngles.z, 1);
        // At t = 0.25, type 2 is raised by 0.2·sin(1.25) ≈ 0.190 and type 3 is scaled to 1 +
        // 0.5·sin(0.75) ≈ 1.341. Type 4's grey is 1 + 0.5·sin(2) ≈ 1.455, so the colour goes above
        // 1.
        Assert.Equal(0.2 * Math.Sin(5 * t), models[1].transform.localPosition.y, 4);
        Assert.Equal(1 + 0.5 * Math.Sin(3 * t), models[2].transform.localScale.x, 4);
        Assert.Equal(1 + 0.5 * Math.Sin(3 * t), models[2].transform.localScale.y, 4);
        Color c = models[3].renderer.material.color;
        Assert.Equal(1 + 0.5 * Math.Sin(8 * t), c.r, 4);
        Assert.Equal(c.r, c.g);
        Assert.Equal(c.r, c.b);

        // Type 5 keeps every default: no turn, no offset, unit scale and white.
        Transform still = models[4].transform;
        Assert.Equal(0, still.eulerAngles.z);
        Assert.Equal(new Vector3(0, 0, 0), still.localPosition);
        Assert.Equal(new Vector3(1, 1, 1), still.localScale);
        Assert.Equal(new Color(1, 1, 1), models[4].renderer.material.color);
    }
}
