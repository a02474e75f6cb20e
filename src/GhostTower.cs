/*
 * Hurts the player from close range. Each in-game Update it counts down a recharge timer and
 * measures the squared x-z distance to the player taken from Grid.guy. When in range and
 * recharged, it deals 1 damage, resets the timer to 5 frames, turns toward the player and plays
 * its sound if it is not already playing.
 */
using System;

[System.Serializable]
public class GhostTower : UnityEngine.MonoBehaviour {
	public  Character  character = null;
	public  double  dist = 0;
	public  double  range = 0F;
	public  int  timer = 0;
	public  int  recharge = 0;
	public  UnityEngine.GameObject  attack = null;
	public  double  angle = 0;
	public  UnityEngine.AudioSource  sound = null;
	public GhostTower() {
	}
	public virtual void  Start() {
		this.dist = 0;
		// Compared with the squared distance, so 9 means a radius of 3 units.
		this.range = 9;
		this.timer = 0;
		this.recharge = 5;
		this.character = Grid.guy;
		this.angle = 0;
	}
	public virtual void  findDist() {
		this.dist = (this.transform.position.x - this.character.transform.position.x)*(this.transform.position.x - this.character.transform.position.x) + (this.transform.position.z - this.character.transform.position.z)*(this.transform.position.z - this.character.transform.position.z);
	}
	public virtual void  turnToFace() {
		// Atan2 tells the sides apart and needs no division, so any side of the tower works.
		double  targetAngle = UnityEngine.Mathf.Atan2(this.transform.position.x - this.character.transform.position.x, this.transform.position.z - this.character.transform.position.z);
		targetAngle = targetAngle*180/UnityEngine.Mathf.PI;
		if (targetAngle < 0) {
			targetAngle += 360;
		}
		// Rotate is relative, so the tower turns by the difference from the last stored angle:
		// going from 350 to 10 rotates by -340, which ends on the same facing as +20.
		this.transform.Rotate(UnityEngine.Vector3.up*((float) (targetAngle - this.angle)));
		this.angle = targetAngle;
	}
	public virtual void  Update() {
		if (Grid.state == "inGame") {
			if (this.timer > 0) {
				this.timer -= 1;
			}
			this.findDist();
			// The test is "not greater than", so a player exactly 3 units away is hit.
			if (!(this.dist > this.range)) {
				if (this.timer == 0) {
					this.character.takeDamage(1);
					this.timer = this.recharge;
					this.turnToFace();
					if (!this.sound.isPlaying) {
						this.sound.Play();
					}
				}
			}
		}
	}
	public void  Main() {
	}
}
