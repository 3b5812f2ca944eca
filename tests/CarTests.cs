/*
 * Drives the Car level through the dummy1 script on the car object: O, A and the stick set wheel
 * torques and steering, Y puts the car back, tilts are limited, the roll bar pushes by suspension
 * travel, and the skid effects follow wheel slip. Car starts the level and waits 0.1 s before
 * returning the script. The stub colliders only report the contacts set here, and the stub
 * rigidbody only records forces, so the tests set contacts and clear forcesAdded themselves.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CarTests : Play {
	static dummy1 Car() {
		Game.Start("Car");
		Do("wait 0.1");
		return Script<dummy1>("car");
	}

	[Fact]
	public void OAndADriveAndBrakeTheStickSteersAndYPutsTheCarBack() {
		dummy1 car = Car();
		Do("hold O", "hold A", "axis LS_X 0.5", "wait 0.1");
		Assert.Equal(30, car.backLeftWheelCollider.motorTorque, 2);
		Assert.Equal(30, car.frontRightWheelCollider.motorTorque, 2);
		Assert.Equal(100, car.backRightWheelCollider.brakeTorque, 2);
		Assert.Equal(15, car.frontLeftWheelCollider.steerAngle, 2);
		// After a half-length frame, the torque and steering still hold, and the back wheels stay
		// unsteered.
		Engine.RunFrame(Game.frame / 2);
		Assert.Equal(30, car.backLeftWheelCollider.motorTorque, 2);
		Assert.Equal(15, car.frontLeftWheelCollider.steerAngle, 2);
		Assert.Equal(0, car.backLeftWheelCollider.steerAngle);
		car.transform.position = new Vector3(5, 1, 5);
		car.transform.eulerAngles = new Vector3(0, 10, 0);
		// Releasing O and A and pressing Y is expected to zero the motor and put the car at the
		// origin facing 90 degrees, undoing the offset and the 10 degree turn set just before.
		Do("release O", "release A", "Y");
		Assert.Equal(0, car.motor);
		Assert.Equal(0, Vector3.Distance(car.transform.position, new Vector3(0, 0, 0)));
		Assert.Equal(90, car.transform.eulerAngles.y, 2);
	}

	[Fact]
	public void ATiltPastFortyFourDegreesIsPushedBack() {
		Transform car = Car().transform;
		// Each tuple is a set x and z tilt and the tilt expected one frame later: 50 is held to
		// 45, 300 (that is -60) is held to 305 (-55), and 40 is left alone.
		foreach ((float x, float z, float x2, float z2) in new[] { (0f, 50f, 0f, 45f), (0f, 300f, 0f, 305f), (50f, 0f, 45f, 0f), (0f, 40f, 0f, 40f) }) {
			car.eulerAngles = new Vector3(x, 90, z);
			Game.Wait(Game.frame);
			Assert.Equal(x2, car.eulerAngles.x, 1);
			Assert.Equal(z2, car.eulerAngles.z, 1);
		}
	}

	[Fact]
	public void TheRollBarPushesByTheTravelDifference() {
		dummy1 car = Car();
		WheelCollider left = car.frontLeftWheelCollider, right = car.frontRightWheelCollider;
		// The contact points put the left wheel 0.2 and the right wheel 0.6 of the suspension
		// distance below the hub plus the radius, so their travels differ by 0.4 of it; the roll
		// bar is expected to push +2000 on the left and -2000 on the right, and nothing on the
		// back axle.
		left.contact = new WheelHit { point = left.transform.position - left.transform.up * (left.radius + left.suspensionDistance * 0.2f) };
		right.contact = new WheelHit { point = right.transform.position - right.transform.up * (right.radius + right.suspensionDistance * 0.6f) };
		car.rigidbody.forcesAdded.Clear();
		Game.Wait(Game.frame);
		Assert.Equal(2000, car.rigidbody.forcesAdded.Single(f => f.position.x == left.transform.position.x && f.position.z == left.transform.position.z).force.y, 0);
		Assert.Equal(-2000, car.rigidbody.forcesAdded.Single(f => f.position.x == right.transform.position.x && f.position.z == right.transform.position.z).force.y, 0);
		Assert.All(car.rigidbody.forcesAdded.Where(f => f.position.z == car.backLeftWheelCollider.transform.position.z), f => Assert.Equal(0, f.force.y, 2));

		// With the left wheel in the air, three forces in all are expected.
		left.contact = null;
		car.rigidbody.forcesAdded.Clear();
		Game.Wait(Game.frame);
		Assert.Equal(3, car.rigidbody.forcesAdded.Count);
	}

	[Fact]
	public void SkidMarksShowAboveEightTenthsHideAtOrBelowThreeQuartersAndKeepBetween() {
		Car();
		GameObject mark = Script<SkidMarks>("skid back left wheel").skidMarkPrefab;
		ParticleSystem smoke = Script<SkidMarks2>("skid front left wheel").myParticles;
		// Each pair is a slip and whether the marks show after it. The first 0.78 shows because it
		// follows 0.9, and the second hides because it follows 0.75, so between three quarters and
		// eight tenths the state is kept. Since -0.9 shows, the sign does not matter. The smoke
		// rate is 50 when shown and 0 when not.
		foreach ((string slip, bool shown) in new[] { ("0.9", true), ("0.78", true), ("0.75", false), ("0.78", false), ("-0.9", true) }) {
			Do("slip " + slip, "wait 0.1");
			Assert.Equal(shown, mark.active);
			Assert.Equal(shown ? 50 : 0, smoke.emissionRate);
		}
	}
}
