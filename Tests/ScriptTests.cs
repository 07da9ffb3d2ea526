/*
 * Tests each script alone on objects made by Make in an empty level from Game.Empty, which holds
 * only a main camera. Most tests send Unity messages by name or run frames with wait, then compare
 * positions, angles, scales, alphas and particle states; Near allows 0.05 either way. GameManager
 * is checked for keeping its values across a level load, and AdManager by the lines its calls
 * print.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// The scripts that no level holds, and the shared ones: drag, collision, scrolling, effects, the
/// iTween helpers, the game manager and the ads.
/// </summary>
public class ScriptTests
{
	static GameObject Make(string name, float x = 0, float y = 0)
	{
		GameObject obj = new GameObject(name);
		obj.transform.position = new Vector3(x, y);
		return obj;
	}

	[Fact]
	public void Drag_follows_the_pointer_on_the_z_0_plane_keeping_its_grab_offset()
	{
		Empty();
		GameObject obj = Make("dragged");
		// A z of 5 shows that the drag puts the object back on the z 0 plane.
		obj.transform.position = new Vector3(1, 1, 5);
		Drag drag = obj.AddComponent<Drag>();
		string events = "";
		drag.ActionDownEvent += () => events += "down ";
		drag.ActionMoveEvent += () => events += "move ";
		drag.ActionUpEvent += () => events += "up";
		Camera camera = Camera.main;
		// The grab is 0.5 right of the centre, so a pointer at (3.5, 2) puts the centre at (3, 2).
		Input.mousePosition = camera.WorldToScreenPoint(new Vector3(1.5f, 1));
		obj.SendMessage("OnMouseDown");
		Input.mousePosition = camera.WorldToScreenPoint(new Vector3(3.5f, 2));
		obj.SendMessage("OnMouseDrag");
		obj.SendMessage("OnMouseUp");
		Assert.Equal(new Vector3(3, 2, 0), obj.transform.position);
		Assert.Equal("down move up", events);
	}

	[Fact]
	public void CollisionScript_destroys_each_crack_and_starts_its_own_particles()
	{
		Empty();
		GameObject wall = Make("wall");
		wall.AddComponent<CollisionScript>();
		ParticleSystem[] particles = Enumerable.Range(1, 20).Select(i => Make("crackParticle" + i).AddComponent<ParticleSystem>()).ToArray();
		// Entry k is the number of crackParticles playing after crack k, and also the number of
		// the newest one; crack 2, for example, takes the count from 2 to 5 and leaves particle 5
		// playing.
		int[] lastParticle = { 2, 5, 6, 8, 9, 12, 14, 15, 16, 18, 20 };
		for (int crack = 1; crack <= 11; crack++)
		{
			// Each crack is a new object with a 2D collider, sent straight to the trigger handler.
			wall.SendMessage("OnTriggerEnter2D", Make("crack" + crack).AddComponent<Collider2D>());
			Host.Frame();
			Assert.Null(GameObject.Find("crack" + crack));
			Assert.Equal(lastParticle[crack - 1], particles.Count(p => p.isPlaying));
			Assert.True(particles[lastParticle[crack - 1] - 1].isPlaying);
		}
	}

	[Fact]
	public void CollisionScript_destroys_what_is_no_crack_and_starts_nothing()
	{
		Empty();
		GameObject wall = Make("wall");
		wall.AddComponent<CollisionScript>();
		ParticleSystem particle = Make("crackParticle1").AddComponent<ParticleSystem>();
		// The suffixed name is destroyed but starts no particle.
		wall.SendMessage("OnTriggerEnter2D", Make("crack1 (1)").AddComponent<Collider2D>());
		Host.Frame();
		Assert.Null(GameObject.Find("crack1 (1)"));
		Assert.False(particle.isPlaying);
	}

	[Fact]
	public void bgScrollling_scrolls_the_texture_with_time_and_restores_it_when_disabled()
	{
		Empty();
		ParticleSystem collision = Make("collision").AddComponent<ParticleSystem>();
		Make("partical1").AddComponent<ParticleSystem>();
		Material material = Make("bg").AddComponent<Renderer>().sharedMaterial;
		// Disabling the script must bring back this starting offset of 0.3.
		material.SetTextureOffset("_MainTex", new Vector2(0.3f, 0));
		bgScrollling scrolling = GameObject.Find("bg").AddComponent<bgScrollling>();
		scrolling.speed = 0.1f;
		Run("wait 1");
		// The offset's x is time times speed, wrapped into the range 0 to 1 by Mathf.Repeat.
		Assert.Equal(Mathf.Repeat(Time.time * 0.1f, 1), material.GetTextureOffset("_MainTex").x);
		Assert.True(collision.isPlaying && Get<ParticleSystem>("partical1").isPlaying);
		Assert.Equal(50, collision.GetComponent<Renderer>().sortingOrder);
		scrolling.enabled = false;
		Assert.Equal(0.3f, material.GetTextureOffset("_MainTex").x);
	}

	[Fact]
	public void Effects_bob_sway_spin_pulse_scroll_fade_and_slide()
	{
		Empty();
		Make("down", 0, 1).AddComponent<DownArrowEffect>();
		Make("left").AddComponent<LeftArrowEffect>();
		Make("loop").AddComponent<LoopRotate>();
		Make("rotation").AddComponent<Rotation>();
		Make("scale").AddComponent<ScaleBtnEffect>();
		GameObject scroll = Make("scroll");
		scroll.transform.Rotate(new Vector3(0, 0, 90));
		scroll.AddComponent<ScrollScript>();
		tk2dSprite sprite = Make("fade").AddComponent<tk2dSprite>();
		sprite.color = new Color(1, 1, 1, 0);
		sprite.gameObject.AddComponent<ImageFadeInOut>().img = sprite;
		SlideEffect slide = Make("slide").AddComponent<SlideEffect>();
		(slide.angle, slide.time, slide.axis) = (90, 1, "z");
		// At 0.52 s the effects are midway: down has bobbed from y 1 to 0.8 and left has moved to
		// x 0.2, and by 1.02 s both are back.
		Run("wait 0.52");
		Near(0.8f, At("down").y);
		Near(0.2f, At("left").x);
		Near(-22.5f, GameObject.Find("loop").transform.eulerAngles.z);
		Near(-5f, GameObject.Find("rotation").transform.eulerAngles.z);
		Near(1.1f, GameObject.Find("scale").transform.localScale.x);
		Near(-1.56f, At("scroll").y);
		Assert.False(SlideEffect.isSlideEffectDone);
		Run("wait 0.5");
		Near(1, At("down").y);
		Near(0, At("left").x);
		Run("wait 1");
		// By 2.02 s the fade is complete, the slide has reached 90 degrees, set its static done
		// flag and removed its own component.
		Assert.Equal(1, sprite.color.a);
		Assert.Equal(90, GameObject.Find("slide").transform.eulerAngles.z);
		Assert.True(SlideEffect.isSlideEffectDone);
		Assert.Null(Get<SlideEffect>("slide"));
	}

	[Fact]
	public void iTweens_helpers_tween_or_set_the_named_object()
	{
		Empty();
		GameObject target = Make("target");
		tk2dSprite sprite = target.AddComponent<tk2dSprite>();
		sprite.Collection.spriteNames.AddRange(new[] { "a", "b" });
		Make("speedy");
		iTweens helpers = Make("helpers").AddComponent<iTweens>();
		helpers.Moves("target", 1, 2, 0.5f, 0, iTween.EaseType.linear, "", null);
		helpers.Rotations("target", 90, 0.5f, 0, iTween.EaseType.linear, "", null);
		helpers.Scales("target", 2, 3, 0.5f, 0, iTween.EaseType.linear, "", null);
		helpers.MovesSpeed("speedy", 2, 0, 4, 0, iTween.EaseType.linear, "", null);
		// All four tweens finish within this 0.6 s wait.
		Run("wait 0.6");
		Assert.Equal(new Vector3(1, 2), target.transform.position);
		Assert.Equal(90, target.transform.eulerAngles.z);
		// Scales leaves z scale at 1, while LocalScale below sets it to 0.
		Assert.Equal(new Vector3(2, 3, 1), target.transform.localScale);
		Assert.Equal(new Vector3(2, 0), At("speedy"));
		helpers.LocalPosition("target", 4, 5);
		helpers.LocalScale("target", 6, 7);
		helpers.LocalRotation("target", 0, 0, 30);
		helpers.ChangeSprite("target", "b");
		// Colour channels are given from 0 to 255 and end from 0 to 1, so (255, 0, 0, 255) becomes
		// red with alpha 1.
		helpers.ClrIngredients("target", 255, 0, 0, 255);
		helpers.SortingOrders("target", 7);
		Assert.Equal((new Vector3(4, 5), new Vector3(6, 7, 0), 30f), (target.transform.localPosition, target.transform.localScale, target.transform.eulerAngles.z));
		Assert.Equal(("b", new Color(1, 0, 0, 1), 7), (sprite.CurrentSpriteName, sprite.color, sprite.SortingOrder));
		// Clr replaces the red set above with white at the given alpha.
		helpers.Clr("target", 0.5f);
		Assert.Equal(new Color(1, 1, 1, 0.5f), sprite.color);
	}

	[Fact]
	public void GameManager_is_one_instance_that_keeps_its_values_across_levels()
	{
		// Values set before the load must survive it.
		GameManager.Instance.camCheck = 3;
		GameManager.Instance.candyColor5 = 5;
		Play(4);
		Assert.Same(GameManager.Instance, GameManager.Instance);
		Assert.Equal((3, 5), (GameManager.Instance.camCheck, GameManager.Instance.candyColor5));
	}

	[Fact]
	public void AdManager_shows_each_ad_through_its_service()
	{
		string printed = Printed(() =>
		{
			AdManager.showBannerAd();
			AdManager.showInterstitialAd();
			AdManager.ShowChartboost();
			AdManager.ShowUnityAd();
		});
		// Each call prints one line, in call order, and the banner's line names its position.
		Assert.Equal(new[] { "ad: banner at Bottom", "ad: interstitial", "ad: Chartboost interstitial", "ad: Unity ad" }, printed.Split('\n', System.StringSplitOptions.RemoveEmptyEntries));
	}
}
