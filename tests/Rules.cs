/*
 * Checks finer game rules by stepping one input at a time and comparing exact numbers from
 * components and PlayerPrefs. Inputs such as a tilt or touch stay set between Do calls, so later
 * steps depend on earlier ones.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Rules : Play
{
	[Fact]
	public void ArrowsWrapRoundTheThreeSchemes()
	{
		Menu();
		Do("click contr", "frames 1");
		// The scheme starts at 1. Gas steps up and wraps from 3 to 1, and brake steps down and
		// wraps from 1 to 3.
		foreach (var step in new[] { ("gas", 2), ("gas", 3), ("gas", 1), ("brake", 3), ("brake", 2), ("brake", 1) })
		{
			Do("touch " + step.Item1 + " began", "frames 1", "release", "frames 1");
			Assert.Equal(step.Item2, PlayerPrefs.GetInt("control"));
			Assert.Equal("control" + step.Item2, Get<GUITexture>("controlType").texture.name);
		}
	}

	[Fact]
	public void EachSchemeDrivesItsOwnWay()
	{
		Ride();
		var bike = Get<motor>("250extfi");
		// Under scheme 1 a held gas touch gives 300 torque and tilt steers, with 0.5 giving 5
		// degrees.
		Do("touch gas stationary", "tilt 0.5", "frames 1");
		Assert.Equal(300, bike.rear.motorTorque);
		Assert.Equal(5, bike.front.steerAngle);
		Do("touch brake stationary", "frames 1");
		Assert.Equal(300, bike.rear.brakeTorque);
		Assert.Equal(0, bike.rear.motorTorque);

		// Under scheme 2 gas steers at 5 and brake at -5, while brake1 brakes at only 60.
		Do("pref control 2", "touch gas began", "frames 1");
		Assert.Equal(300, bike.rear.motorTorque);
		Assert.Equal(5, bike.front.steerAngle);
		Do("touch brake began", "frames 1");
		Assert.Equal(-5, bike.front.steerAngle);
		Do("touch brake1 stationary", "frames 1");
		Assert.Equal(60, bike.rear.brakeTorque);
		Assert.Equal(0, bike.rear.motorTorque);

		// Under scheme 3 the bike throttles with no touch and steers from tilt, with 1 giving 10.
		// Brake1 brakes at 300 and cuts the throttle.
		Do("pref control 3", "release", "tilt 1", "frames 1");
		Assert.Equal(10, bike.front.steerAngle);
		Assert.Equal(300, bike.rear.motorTorque);
		Do("touch brake1 stationary", "frames 1");
		Assert.Equal(300, bike.rear.brakeTorque);
		Assert.Equal(0, bike.rear.motorTorque);
	}

	[Fact]
	public void GearsShiftAtLimSpeedOnThrottleAndOnBrake1()
	{
		Ride();
		var bike = Get<motor>("250extfi");
		// Speed 15 sits above the shift point and 5 below it. Throttle shifts up to 2, and no
		// throttle drops back to 1.
		Do("pref control 0", "axis Vertical 1", "speed 15", "frames 2");
		Assert.Equal(2, bike.curGear);
		Do("axis Vertical 0", "speed 5", "frames 2");
		Assert.Equal(1, bike.curGear);
		Do("pref control 2", "speed 15", "frames 2");
		Assert.Equal(2, bike.curGear);
		// Brake1 forces first gear. Under scheme 3 the throttle is automatic, so the gear returns
		// to 2 once the touch ends.
		Do("touch brake1 stationary", "frames 2");
		Assert.Equal(1, bike.curGear);
		Do("touch brake1 ended", "frames 1", "pref control 3", "release", "frames 2");
		Assert.Equal(2, bike.curGear);
		Do("touch brake1 stationary", "frames 2");
		Assert.Equal(1, bike.curGear);
	}

	[Fact]
	public void ScoreFollowsTheSpeedBands()
	{
		Ride();
		var road = Get<jarak>("road");
		// Each band pairs a speed with a score per metre. For example, 50 m at speed 40 gives
		// (int)(50 * 0.3) = 15, and at speed 100 the score keeps its old value.
		foreach (var band in new[] { (10, 0.1f), (20, 0.2f), (40, 0.3f), (60, 0.4f), (80, 0.5f), (100, 0f) })
		{
			Do("speed " + band.Item1, "wait 1");
			int metres = road.DistanceMeters;
			int before = road.score;
			Do("frames 1");
			Assert.Equal(band.Item2 == 0 ? before : (int)(metres * band.Item2), road.score);
		}
	}

	[Fact]
	public void FuelLabelTurnsRedUnderThirtyAndThePickupComesEveryThirtiethPiece()
	{
		Ride();
		var gauge = Get<FuelGauge>("250extfi");
		// Stepping frame by frame catches the exact change: the label is green at 30 and red from
		// 29.
		while (gauge.minyakInt > 30)
			Do("frames 1");
		Assert.Equal(Color.green, gauge.fuelLabel.color);
		while (gauge.minyakInt > 29)
			Do("frames 1");
		Assert.Equal(Color.red, gauge.fuelLabel.color);

		var fuel = Get<destroyJalan>("jalan").fuel;
		// From a counter of 28, the next piece keeps the pickup hidden and the one after shows it
		// and resets the counter to 0. Collecting the pickup adds 50 to the tank.
		Do("pref gas 28", "enter jalan 250extfi");
		Assert.False(fuel.active);
		Do("enter jalan 250extfi");
		Assert.True(fuel.active);
		Assert.Equal(0, PlayerPrefs.GetInt("gas"));
		float tank = PlayerPrefs.GetFloat("tank");
		Do("enter fuel 250extfi");
		Assert.Equal(tank + 50, PlayerPrefs.GetFloat("tank"));
	}

	[Fact]
	public void CrashFarFromTheRoadShowsFailAndWritesTheScoreOnce()
	{
		Ride();
		// After seven seconds at speed 80 the crash shows the plain fail screen. A second crash
		// changes the stored score but not the text already shown.
		Do("speed 80", "wait 7", "collide 250extfi car");
		var fail = Get<GUITexture>("fail");
		Assert.Equal("fail", fail.texture.name);
		string score = fail.guiText.text;
		Assert.Equal("SCORE : " + PlayerPrefs.GetInt("score"), score);
		Do("wait 1", "collide 250extfi car");
		Assert.NotEqual(score, "SCORE : " + PlayerPrefs.GetInt("score"));
		Assert.Equal(score, fail.guiText.text);
	}

	/// <summary>
	/// The round counter picks the ad: 3 becomes 4 with Menu2, and 7 resets to 0 with ads. The host
	/// prints a line in place of the ad.
	/// </summary>
	[Theory]
	[InlineData(3, typeof(Menu2), 4)]
	[InlineData(7, typeof(ads), 0)]
	public void AdsComeAtTheFourthAndEighthRound(int before, System.Type ad, int after)
	{
		Menu();
		Do("pref iklan " + before, "click play", "frames 2", "collide 250extfi car", "frames 1");
		Assert.NotNull(Find("iklan").GetComponent(ad));
		Assert.Equal(after, PlayerPrefs.GetInt("iklan"));
		Assert.Contains("ad " + ad.Name + " would show here", Output);
	}

	[Fact]
	public void Jalan1LoopsItsWaypointsAndSetsTheFrontLeftSlip()
	{
		Ride();
		var car = Find("car");
		var steer = car.GetComponent<jalan1>();
		Assert.Equal(1, steer.frontLeftWheel.forwardFriction.extremumSlip);
		// Each waypoint reached advances the target, and after w3 it is w1 again, so steering
		// equals the normalised x offset toward w1.
		foreach (var waypoint in new[] { "w1", "w2", "w3" })
		{
			car.transform.position = Find(waypoint).transform.position;
			Do("frames 2");
		}
		Do("frames 1");
		var first = Find("w1").transform.position - car.transform.position;
		Assert.Equal(first.x / first.magnitude, steer.inputSteer, 4);
	}

	[Fact]
	public void DespawnRemovesTheCarThatLeft()
	{
		Ride();
		// After one car is spawned and one exit, the second exit must leave only cars[1], and
		// halang2 must survive.
		Do("enter despawn car", "frames 3", "exit despawn car", "wait 1.1");
		var cars = All("car");
		Do("exit despawn car", "wait 1.1");
		Assert.Equal(new[] { cars[1] }, All("car"));
		Assert.NotNull(Find("halang2"));
	}

	[Fact]
	public void RoadEndClonesGoFurtherEachTime()
	{
		Ride();
		// Each road end clones 2000 beyond the last, at 2000 and then 4000.
		Do("speed 1000", "wait 1.85", "speed 0", "frames 2");
		Assert.Equal(new[] { 2000f }, All("jalanEnd").Select(p => p.transform.position.z));
		Do("speed 1000", "wait 0.1", "speed 0", "frames 2");
		Assert.Equal(new[] { 2000f, 4000f }, All("jalanEnd").Select(p => p.transform.position.z));
	}
}
