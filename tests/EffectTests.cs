/*
 * Checks the motion and blink effects by attaching each one to a new object with a tk2dSprite,
 * then reading its transform or sprite alpha as frames run. Over takes a reading after every frame
 * for a span, so the least and greatest values an effect reaches can be checked. Because Over
 * advances the engine, objects that are not being sampled move as well and are read afterwards.
 */
using System;
using UnityEngine;
using Xunit;
using static Play;

// Each effect, attached to an object of a level, moves, scales, turns or blinks it as its name says.
public class EffectTests
{
	static Transform With<T>(string name) where T : Component, new()
	{
		var go = new GameObject(name);
		go.AddComponent<tk2dSprite>();
		go.AddComponent<T>();
		return go.transform;
	}

	// The least and the most that read gives over that many seconds of frames.
	static (float min, float max) Over(float seconds, Func<float> read)
	{
		float min = float.MaxValue, max = float.MinValue;
		// The reading is taken after each frame, never before the first, so the starting value
		// counts only if a frame leaves it unchanged.
		for (int i = 0; i < seconds / Engine.FrameTime; i++)
		{
			Engine.Frames(1);
			min = Math.Min(min, read());
			max = Math.Max(max, read());
		}
		return (min, max);
	}

	[Fact]
	public void ArrowsAndButtonsPulse()
	{
		Start(9);
		var arrow = With<ArrowEffect>("Arrow");
		var button = With<ScaleBtnEffect>("Button");
		var (least, most) = Over(1f, () => arrow.localScale.x);
		Near(0.98f, least);
		Near(1f, most);
		Assert.InRange(Over(1f, () => button.localScale.x).max, 1.09f, 1.2f);
	}

	[Fact]
	public void ButtonsSwingAndWheelsSpin()
	{
		Start(9);
		var swing = With<ButtonEffect>("Swing");
		var loop = With<LoopRotate>("Loop");
		var spin = With<Rotation>("Spin");
		var (least, most) = Over(2f, () => swing.eulerAngles.z);
		Near(-5f, least);
		Near(5f, most);
		// No frames have run since Over, so these angles are what the two seconds of swing
		// sampling left.
		Assert.InRange(loop.eulerAngles.z, -91f, -85f);
		Assert.InRange(spin.eulerAngles.z, -36f, -30f);
	}

	[Fact]
	public void ArrowsBobAndBackgroundsScroll()
	{
		Start(9);
		var down = With<DownArrowEffect>("Down");
		var left = With<LeftArrowEffect>("Left");
		var scroll = With<ScrollScript>("Scroll");
		Near(-0.2f, Over(1f, () => down.position.y).min);
		Near(0.2f, Over(1f, () => left.position.x).max);
		// Scroll has moved during the two one-second spans sampled above.
		Near(-6f, scroll.position.x);
	}

	[Fact]
	public void FruitAndMilkJitterInsideTheirArea()
	{
		Start(9);
		var fruit = With<FlavourLoop>("Fruit");
		var milk = With<FeaderP>("Milk");
		Do("wait 0.1");
		var (left, right) = Over(1f, () => fruit.position.x);
		Assert.True(left >= -0.717028f && right <= 0.1681109f && left < right);
		Do("wait 4");
		Assert.InRange(milk.position.x, -0.2114794f, 0.1859242f);
		Near(-0.4259218f, milk.position.y);
	}

	[Fact]
	public void LightsBlink()
	{
		Start(9);
		var ready = With<ReadyEffect>("Ready").GetComponent<tk2dSprite>();
		var blink = With<BlinkEffect>("Blink").GetComponent<tk2dSprite>();
		Do("wait 0.3");
		Assert.Equal(1f, ready.color.a);
		Do("wait 0.2");
		Assert.Equal(0f, ready.color.a);
		// Over five seconds the blink reaches both fully clear and fully solid.
		Assert.Equal((0f, 1f), Over(5f, () => blink.color.a));
	}
}
