/*
 * Builds single objects for each effect script with the Play helpers On and Go, runs frames or
 * seconds through Host and checks the transforms, activity and values the scripts leave behind.
 * The tooltip test calls the pointer and selection handlers directly instead of going through an
 * event system.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Xunit;

// Jobs 28 to 30: the effects, the tooltip and the accordion.
public class EffectTests : Play
{
	[Fact]
	public void TheEffectsSpinTurnAndRise()
	{
		Carrotatio car = On<Carrotatio>("ShowroomCar");
		Key key = On<Key>("Key", k => k.gameObject.AddComponent<AudioSource>());
		GameObject bus = Go("Bus");
		bus.AddComponent<Rigidbody>().velocity = new Vector3(2, 0, 0);
		Transform wheel = Go("Wheel").transform;
		On<wheelScript>("Wheels", w =>
		{
			w.transform.parent = bus.transform;
			w.wheels = new[] { wheel };
		});
		text3DScript text = On<text3DScript>("Text3D");
		Host.Frame();
		Assert.Equal(0.09f, car.transform.eulerAngles.y);
		Assert.False(key.keyFound.isPlaying);
		Assert.Equal(280f, wheel.eulerAngles.x);
		Assert.Equal(0.5f, text.transform.position.y);
		Host.Frame();
		// After the second frame the key has turned 7.2 degrees, 0.02 of a full turn.
		Assert.Equal(0.02f * 360f, key.transform.eulerAngles.y);
		// The 3D text is still there 4.9 seconds on and destroyed by 5.1 seconds.
		Host.Seconds(4.9f);
		Assert.True(text);
		Host.Seconds(0.2f);
		Assert.False(text);
	}

	[Fact]
	public void AFinishedParticleEffectIsRemovedOrDeactivated()
	{
		CFX_AutoDestructShuriken removed = On<CFX_AutoDestructShuriken>("Sparks", f => f.GetComponent<ParticleSystem>().duration = 1f);
		CFX_AutoDestructShuriken kept = On<CFX_AutoDestructShuriken>("Smoke", f =>
		{
			f.OnlyDeactivate = true;
			f.GetComponent<ParticleSystem>().duration = 1f;
		});
		// With a one-second duration both effects are alive at 0.9 seconds; by 1.6 seconds Sparks
		// is destroyed, while Smoke, set to OnlyDeactivate, still exists but is inactive.
		Host.Seconds(0.9f);
		Assert.True(removed);
		Assert.True(kept.gameObject.activeSelf);
		Host.Seconds(0.7f);
		Assert.False(removed);
		Assert.True(kept);
		Assert.False(kept.gameObject.activeSelf);
	}

	[Fact]
	public void TheTooltipFollowsThePointerAndTheSelection()
	{
		BoundTooltipItem tooltip = On<BoundTooltipItem>("Tooltip", t => t.ToolTipOffset = new Vector3(10, 5, 0));
		Assert.False(tooltip.IsActive);
		BoundTooltipTrigger trigger = On<BoundTooltipTrigger>("BuyButton", t =>
		{
			t.text = "Buy the bus";
			t.transform.position = new Vector3(40, 60, 0);
		});
		// Pointer at (100, 200) plus the offset (10, 5, 0) puts the tooltip at (110, 205, 0).
		trigger.OnPointerEnter(new PointerEventData { position = new Vector2(100, 200) });
		Assert.True(tooltip.IsActive);
		Assert.Equal("Buy the bus", tooltip.TooltipText.text);
		Assert.Equal(new Vector3(110, 205, 0), tooltip.transform.position);
		trigger.OnPointerExit(new PointerEventData());
		Assert.False(tooltip.IsActive);
		// Selection places it from the trigger's own position instead: (40, 60) plus (10, 5) gives
		// (50, 65, 0).
		trigger.OnSelect(new BaseEventData());
		Assert.Equal(new Vector3(50, 65, 0), tooltip.transform.position);
		Assert.True(tooltip.IsActive);
		trigger.OnDeselect(new BaseEventData());
		Assert.False(tooltip.IsActive);
	}

	[Fact]
	public void TheAccordionBringsItsLayoutParts()
	{
		// The three layout parts arrive with AddComponent alone; nothing else is added by the
		// test.
		Accordion accordion = Go("Accordion").AddComponent<Accordion>();
		Assert.NotNull(accordion.GetComponent<VerticalLayoutGroup>());
		Assert.NotNull(accordion.GetComponent<ContentSizeFitter>());
		Assert.NotNull(accordion.GetComponent<ToggleGroup>());
		Assert.Equal(Accordion.Transition.Instant, accordion.transition);
		Assert.Equal(0.3f, accordion.transitionDuration);
		accordion.transition = Accordion.Transition.Tween;
		accordion.transitionDuration = 1f;
		Assert.Equal(Accordion.Transition.Tween, accordion.transition);
		Assert.Equal(1f, accordion.transitionDuration);
	}
}
