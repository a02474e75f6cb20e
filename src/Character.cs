/*
 * Drives the player. Each frame, Update reads WASD into unit velocities and turns the model (the
 * first child) toward one of eight headings in 15-degree steps, moving only once the turn is
 * finished, while Space and Return spawn Bullet and Dynamite copies from the hand. OnGUI draws the
 * HP bar and counters and, when the shared Grid.state is "store", the shop that spends gems on
 * speed, fire rate, max HP, attack and dynamite. Collision handlers push back from towers, heal,
 * collect gems and switch Grid.state between "store", "inGame" and "win", and Update sets "lose"
 * at zero HP. Progress persists through PlayerPrefs: Start reads the same keys that are written on
 * losing and winning.
 */
using System;

[System.Serializable]
public class Character : UnityEngine.MonoBehaviour {
	public  string  state;
	public  float  startx = 0;
	public  float  startz = 0;
	public  float  x = 0F;
	public  float  z = 0F;
	public  int  direction = 90;
	public  float  speed = 0;
	public  int  attack = 0;
	public  double  hp = 0;
	public  int  maxHP = 0;
	public  UnityEngine.Texture2D  hpBG = null;
	public  UnityEngine.Texture2D  hpFG = null;
	/// <summary>
	/// Target heading in degrees, one of 0, 45, ..., 315, where 90 is +z (W), 0 is +x (D), 180 is A
	/// and 270 is S.
	/// </summary>
	public  int  angle = 0;
	public  double  xvel = 0;
	public  double  zvel = 0;
	public  int  gems = 0;
	/// <summary>
	/// Degrees the model still has to turn to reach angle; each moving frame steps it toward 0 by
	/// 15, and translation waits until it is 0.
	/// </summary>
	public  int  toRotate = 0;
	/// <summary>
	/// Frame counters: shoottimer is reloaded from waitshoot after each shot, and storewait blocks
	/// reopening the store for 100 frames after leaving it.
	/// </summary>
	public  int  shoottimer = 0;
	public  int  throwtimer = 0;
	public  int  waitshoot = 0;
	public  int  storewait = 0;
	/// <summary>
	/// Last non-zero input direction, used to push the player back out of towers.
	/// </summary>
	public  double  lastx = 0;
	public  double  lastz = 0;
	/// <summary>
	/// Gem price of the next upgrade of each kind; each purchase adds 1, so the price also counts
	/// upgrades bought and sets how many store slots are yellow.
	/// </summary>
	public  int  speedcost = 0;
	public  int  fireratecost = 0;
	public  int  damagecost = 0;
	public  int  hpcost = 0;
	public  UnityEngine.Texture2D  tex = null;
	public  UnityEngine.Texture2D  yellow = null;
	public  UnityEngine.Texture2D  blue = null;
	public  Bullet  Bullet = null;
	public  Dynamite  Dynamite = null;
	public  int  maxUpgrade = 0;
	public  int  numDynamites = 0;
	public  UnityEngine.Animator  anima = null;
	public  UnityEngine.AudioSource  shot = null;
	public  UnityEngine.AudioSource  walking = null;
	/// <summary>
	/// Number of OnGUI calls for which the wrong-totem message stays on screen.
	/// </summary>
	public  int  wrongTotem = 0;
	public Character() {
		this.state = "idle";
	}
	public virtual void  Start() {
		// A missing PlayerPrefs key reads as 0, so these stay 0 until the lose or win path has
		// saved them; hp starts full at the loaded maxHP.
		this.speed = UnityEngine.PlayerPrefs.GetFloat("speed");
		this.attack = UnityEngine.PlayerPrefs.GetInt("attack");
		this.maxHP = UnityEngine.PlayerPrefs.GetInt("maxHP");
		this.hp = maxHP;
		this.zvel = 0;
		this.xvel = 0;
		this.angle = 270;
		this.gems = UnityEngine.PlayerPrefs.GetInt("gems");
		this.toRotate = 0;
		this.waitshoot = UnityEngine.PlayerPrefs.GetInt("waitshoot");
		this.shoottimer = 0;
		this.throwtimer = 0;
		this.storewait = 0;
		this.speedcost = UnityEngine.PlayerPrefs.GetInt("speedcost");
		this.fireratecost = UnityEngine.PlayerPrefs.GetInt("fireratecost");
		this.damagecost = UnityEngine.PlayerPrefs.GetInt("damagecost");
		this.hpcost = UnityEngine.PlayerPrefs.GetInt("hpcost");
		this.numDynamites = UnityEngine.PlayerPrefs.GetInt("numDynamites");
		// Shop cap: each stat can be bought 27 times, and the store draws 27 slots per row.
		this.maxUpgrade = 27;
		this.anima = (UnityEngine.Animator) this.GetComponentInChildren(typeof(UnityEngine.Animator));
		// Spawn position, restored by the Go back to the beginning button.
		this.startx = this.transform.position.x;
		this.startz = this.transform.position.z;
		// Before any movement, the push-back direction is (1, 1).
		this.lastx = 1;
		this.lastz = 1;
		this.wrongTotem = 0;
	}
	public virtual void  OnGUI() {
		// Width in pixels of the visible bar: for example, hp 50 with maxHP 100 and an hpBG 200
		// wide gives 100.
		float  percent = ((float)( this.hp*this.hpBG.width/this.maxHP ));
		int  hpBorder = 20;
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(UnityEngine.Screen.width - this.hpBG.width - hpBorder, hpBorder, this.hpBG.width, this.hpBG.height));
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, this.hpBG.width, this.hpBG.height), this.hpBG);
		// The inner group is only percent wide, so the full-size foreground drawn inside it is
		// clipped to show only the remaining HP.
		UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(0, 0, percent, this.hpFG.height));
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, this.hpFG.width, this.hpFG.height), this.hpFG);
		UnityEngine.GUI.EndGroup();
		UnityEngine.GUI.EndGroup();
		UnityEngine.GUI.Box(new UnityEngine.Rect(10, 10, 200, 50), "Gems: " + this.gems);
		UnityEngine.GUI.Box(new UnityEngine.Rect(10, 110, 200, 50), "Totem Power: " + AI.money);
		UnityEngine.GUI.Box(new UnityEngine.Rect(230, 10, 200, 50), "Dynamite: " + this.numDynamites);
		// OnGUI can run several times per frame, once per GUI event, so the 300 set on a wrong
		// totem counts calls rather than frames.
		if (this.wrongTotem != 0) {
			UnityEngine.GUI.BeginGroup(new UnityEngine.Rect(0, UnityEngine.Screen.height - this.tex.height - hpBorder, this.tex.width, this.tex.height));
			UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, this.tex.width, this.tex.height), this.tex);
			UnityEngine.GUI.EndGroup();
			UnityEngine.GUI.TextArea(new UnityEngine.Rect(150, UnityEngine.Screen.height - this.tex.height - hpBorder, 500, 100), "That\'s not the right totem, try again!", 500);
			this.wrongTotem -= 1;
		}
		if (Grid.state == "store") {
			float  buttonWidth = UnityEngine.Screen.width / 5;
			int  buttonHeight = 100;
			int  border = 100;
			UnityEngine.GUI.Box(new UnityEngine.Rect(border, border, UnityEngine.Screen.width - 2 * border, UnityEngine.Screen.height - 2 * border), string.Empty);
			// Vertical gap between upgrade rows: an 800-pixel screen gives (800 - 200 - 200) / 3 =
			// 133 with integer division.
			int  spacing = UnityEngine.Screen.height - 2 * border - 2 * buttonHeight;
			spacing = spacing / 3;
			for (int slot = 0; slot < this.maxUpgrade; ++slot) {
				UnityEngine.GUI.Box(new UnityEngine.Rect(340 + 40 * slot, 75 + buttonHeight / 2 + 10, 30, 50), this.blue);
				UnityEngine.GUI.Box(new UnityEngine.Rect(340 + 40 * slot, 75 + spacing + buttonHeight / 2 + 10, 30, 50), this.blue);
				UnityEngine.GUI.Box(new UnityEngine.Rect(340 + 40 * slot, 75 + 2 * spacing + buttonHeight / 2 + 10, 30, 50), this.blue);
				UnityEngine.GUI.Box(new UnityEngine.Rect(340 + 40 * slot, 75 + 3 * spacing + buttonHeight / 2 + 10, 30, 50), this.blue);
				// A slot is yellow when cost - 1 exceeds its index, so a speedcost of 4 fills
				// slots 0 to 2.
				if (this.speedcost - 1 > slot) {
					UnityEngine.GUI.Box(new UnityEngine.Rect(340 + 40 * slot, 75 + buttonHeight / 2 + 10, 30, 50), this.yellow);
				}
				if (this.fireratecost - 1 > slot) {
					UnityEngine.GUI.Box(new UnityEngine.Rect(340 + 40 * slot, 75 + spacing + buttonHeight / 2 + 10, 30, 50), this.yellow);
				}
				if (this.hpcost - 1 > slot) {
					UnityEngine.GUI.Box(new UnityEngine.Rect(340 + 40 * slot, 75 + 2 * spacing + buttonHeight / 2 + 10, 30, 50), this.yellow);
				}
				if (this.damagecost - 1 > slot) {
					UnityEngine.GUI.Box(new UnityEngine.Rect(340 + 40 * slot, 75 + 3 * spacing + buttonHeight / 2 + 10, 30, 50), this.yellow);
				}
			}
			// Each button is drawn before its condition is tested, and a successful purchase skips
			// the remaining buttons for this GUI event. The cap allows buying while the cost is at
			// most 27, so the last purchase leaves the cost at 28 and all 27 slots yellow.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(200 - 100, 100, 200, buttonHeight), "Upgrade Speed\n" + this.speedcost.ToString() + " gem(s)") && this.gems >= this.speedcost && this.speedcost < this.maxUpgrade + 1) {
				this.speed += 0.25F;
				this.gems -= this.speedcost;
				this.speedcost += 1;
			}
			else {
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(200 - 100, 100 + spacing, 200, buttonHeight), "Upgrade Fire Rate\n" + this.fireratecost.ToString() + " gem(s)") && this.gems >= this.fireratecost && this.fireratecost < this.maxUpgrade + 1) {
					// A lower waitshoot means fewer frames between shots; at 0, holding Space
					// fires every frame.
					this.waitshoot -= 1;
					if (this.waitshoot < 0) {
						this.waitshoot = 0;
					}
					this.gems -= this.fireratecost;
					this.fireratecost += 1;
				}
				else {
					if (UnityEngine.GUI.Button(new UnityEngine.Rect(200 - 100, 100 + 2 * spacing, 200, buttonHeight), "Upgrade Max HP\n" + this.hpcost.ToString() + " gem(s)") && this.gems >= this.hpcost && this.hpcost < this.maxUpgrade + 1) {
						this.maxHP += 10;
						// Raising max HP also refills hp.
						this.hp = this.maxHP;
						this.gems -= this.hpcost;
						this.hpcost += 1;
					}
					else {
						if (UnityEngine.GUI.Button(new UnityEngine.Rect(200 - 100, 100 + 3 * spacing, 200, buttonHeight), "Upgrade Attack\n" + this.damagecost.ToString() + " gem(s)") && this.gems >= this.damagecost && this.damagecost < this.maxUpgrade + 1) {
							this.attack += 1;
							this.gems -= this.damagecost;
							this.damagecost += 1;
						}
						else {
							// Dynamite has a flat price of 5 gems and no cap.
							if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 100 - 100, UnityEngine.Screen.height - buttonHeight - 100, 200, buttonHeight), "Purchase a Dynamite\n 5 gems") && this.gems >= 5) {
								this.numDynamites += 1;
								this.gems -= 5;
							}
							else {
								if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + 200, UnityEngine.Screen.height - buttonHeight - 100, 200, buttonHeight), "Exit Store")) {
									Grid.state = "inGame";
									// Stops a touch of the heal object from reopening the store
									// for 100 Update frames; while this is non-zero,
									// OnCollisionEnter heals instead.
									this.storewait = 100;
								}
							}
						}
					}
				}
			}
		}
		// Only moves the player back to the spawn recorded in Start; stats and gems are kept.
		if (Grid.state == "inGame" && UnityEngine.GUI.Button(new UnityEngine.Rect(0, UnityEngine.Screen.height - 300, 200, 100), "Go back to the beginning")) {
			UnityEngine.Vector3  position = this.transform.position;
			position.x = this.startx;
			position.z = this.startz;
			this.transform.position = position;
			this.z = this.startz;
			this.x = this.startx;
		}
	}
	public virtual void  Update() {
		// Counts down in every state, so the store cooldown also runs while the game is not being
		// played.
		if (this.storewait > 0) {
			this.storewait -= 1;
		}
		if (Grid.state == "inGame") {
			// Timers are counted in frames, so the shot rate depends on the frame rate.
			if (this.shoottimer != 0) {
				this.shoottimer -= 1;
			}
			if (this.throwtimer > 0) {
				this.throwtimer -= 1;
			}
			// Reset each frame and set again below only while a movement key is held.
			this.anima.SetBool("walking", false);
			// W wins over S, and below D wins over A, when both keys are held.
			if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.W) || UnityEngine.Input.GetKey(UnityEngine.KeyCode.S)) {
				if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.W)) {
					this.anima.SetBool("walking", true);
					this.zvel = 1;
				}
				else {
					this.anima.SetBool("walking", true);
					this.zvel = -1;
				}
			}
			else {
				this.zvel = 0;
			}
			if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.D) || UnityEngine.Input.GetKey(UnityEngine.KeyCode.A)) {
				if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.D)) {
					this.anima.SetBool("walking", true);
					this.xvel = 1;
				}
				else {
					if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.A)) {
						this.anima.SetBool("walking", true);
						this.xvel = -1;
					}
				}
			}
			else {
				this.xvel = 0;
			}
			// Only this first child is rotated; this code does not turn the root transform that
			// Translate moves.
			UnityEngine.Transform  child = this.transform.GetChild(0);
			// Maps the pair of unit velocities to one of eight headings and adds the change in
			// heading to toRotate. With no key held, no branch changes angle.
			if (this.zvel == 1) {
				if (this.xvel == 0) {
					this.toRotate += this.angle - 90;
					this.angle = 90;
				}
				else {
					if (this.xvel == 1) {
						this.toRotate += this.angle - 45;
						this.angle = 45;
					}
					else {
						this.toRotate += this.angle - 135;
						this.angle = 135;
					}
				}
			}
			else {
				if (this.zvel == 0) {
					if (this.xvel == 1) {
						this.toRotate += this.angle - 0;
						this.angle = 0;
					}
					else {
						if (this.xvel == -1) {
							this.toRotate += this.angle - 180;
							this.angle = 180;
						}
					}
				}
				else {
					if (this.xvel == 1) {
						this.toRotate += this.angle - 315;
						this.angle = 315;
					}
					else {
						if (this.xvel == 0) {
							this.toRotate += this.angle - 270;
							this.angle = 270;
						}
						else {
							this.toRotate += this.angle - 225;
							this.angle = 225;
						}
					}
				}
			}
			// Wraps to the shorter turn: facing 270 and pressing D adds 270, which becomes -90, so
			// the model turns 90 degrees in six 15-degree steps.
			if (this.toRotate > 180) {
				this.toRotate -= 360;
			}
			else {
				if (this.toRotate < -180) {
					this.toRotate += 360;
				}
			}
			// Headings differ by multiples of 45, so 15-degree steps land exactly on 0. Turning
			// pauses while no key is held.
			if (this.xvel != 0 || this.zvel != 0) {
				if (this.toRotate < 0) {
					this.toRotate += 15;
					child.transform.Rotate(UnityEngine.Vector3.up*-15);
				}
				else {
					if (this.toRotate > 0) {
						this.toRotate -= 15;
						child.transform.Rotate(UnityEngine.Vector3.up*15);
					}
				}
				if (!this.walking.isPlaying) {
					this.walking.Play();
				}
				// Remembers the direction for the tower push-back.
				this.lastx = this.xvel;
				this.lastz = this.zvel;
			}
			else {
				this.walking.Stop();
			}
			// Movement waits until the turn is finished, and a diagonal moves speed * deltaTime
			// along each axis.
			if (this.toRotate == 0) {
				this.transform.Translate(((float)( this.speed*UnityEngine.Time.deltaTime*this.xvel )), 0, ((float)( this.speed*UnityEngine.Time.deltaTime*this.zvel )));
				this.x = this.transform.position.x;
				this.z = this.transform.position.z;
			}
			// Saves progress under the keys Start reads, then sets "lose", which stops this
			// in-game block on later frames.
			if (this.hp <= 0) {
				this.hp = 0;
				UnityEngine.Debug.LogError("Lose! :(");
				UnityEngine.PlayerPrefs.SetInt("gems", this.gems);
				UnityEngine.PlayerPrefs.SetInt("speedcost", this.speedcost);
				UnityEngine.PlayerPrefs.SetInt("fireratecost", this.fireratecost);
				UnityEngine.PlayerPrefs.SetInt("damagecost", this.damagecost);
				UnityEngine.PlayerPrefs.SetInt("hpcost", this.hpcost);
				UnityEngine.PlayerPrefs.SetInt("numDynamites", this.numDynamites);
				UnityEngine.PlayerPrefs.SetFloat("speed", this.speed);
				UnityEngine.PlayerPrefs.SetInt("attack", this.attack);
				UnityEngine.PlayerPrefs.SetInt("maxHP", this.maxHP);
				UnityEngine.PlayerPrefs.SetInt("waitshoot", this.waitshoot);
				Grid.state = "lose";
			}
			// Space can be held because shoot limits itself with shoottimer; Return uses
			// GetKeyDown, so one press throws one dynamite.
			if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.Space)) {
				this.shoot();
			}
			if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Return)) {
				this.throwDynamite();
			}
		}
	}
	public virtual void  OnCollisionStay(UnityEngine.Collision col) {
		// Each physics step in contact with a tower moves the player back along the last input
		// direction by one frame's worth of movement.
		if (col.gameObject.tag == "tower" || col.gameObject.tag == "gemTower") {
			this.state = "idle";
			this.transform.Translate(((float)( ((-1 * this.speed)*UnityEngine.Time.deltaTime*this.lastx) )), 0, ((float)( ((-1 * this.speed)*UnityEngine.Time.deltaTime*this.lastz) )));
			this.x = this.transform.position.x;
			this.z = this.transform.position.z;
		}
		else {
			if (col.gameObject.tag == "ghost") {
				UnityEngine.Object.Destroy(col.gameObject);
			}
			else {
				if (col.gameObject.tag == "heal") {
					this.state = "healing";
					// Heals 1 per physics step while touching, capped at maxHP.
					this.hp += 1;
					if (this.hp > this.maxHP) {
						this.hp = this.maxHP;
					}
				}
			}
		}
	}
	public virtual void  OnCollisionExit(UnityEngine.Collision col) {
		// Leaving a heal object returns the game to play, which also closes the store if it is
		// still open.
		if (col.gameObject.tag == "heal") {
			Grid.state = "inGame";
		}
	}
	/// <summary>
	/// Returning IEnumerator makes Unity run this as a coroutine, so the destination branch can
	/// wait 0.5 seconds before saving and winning.
	/// </summary>
	public virtual System.Collections.IEnumerator OnCollisionEnter(UnityEngine.Collision col) {
		if (col.gameObject.tag == "tower" || col.gameObject.tag == "gemTower") {
			this.state = "idle";
			this.transform.Translate(((float)( ((-1 * this.speed)*UnityEngine.Time.deltaTime*this.lastx) )), 0, ((float)( ((-1 * this.speed)*UnityEngine.Time.deltaTime*this.lastz) )));
			this.x = this.transform.position.x;
			this.z = this.transform.position.z;
		}
		else {
			if (col.gameObject.tag == "ghost") {
				UnityEngine.Object.Destroy(col.gameObject);
			}
			else {
				if (col.gameObject.tag == "heal") {
					this.state = "healing";
					// Opens the store only when the post-store cooldown has run out; otherwise the
					// touch just heals 1.
					if (this.storewait == 0) {
						this.hp = this.maxHP;
						Grid.state = "store";
						this.anima.SetBool("walking", false);
					}
					else {
						this.hp += 1;
						if (this.hp > this.maxHP) {
							this.hp = this.maxHP;
						}
					}
				}
				else {
					if (col.gameObject.tag == "gem") {
						this.gems += 1;
						// Clears the grid cell under the gem, indexed by its truncated x and z.
						Grid.grid[((int)col.transform.position.x), ((int)col.transform.position.z)] = false;
						UnityEngine.Object.Destroy(col.gameObject);
					}
					else {
						if (col.gameObject.tag == "redGem") {
							this.gems += 10;
							Grid.grid[((int)col.transform.position.x), ((int)col.transform.position.z)] = false;
							UnityEngine.Object.Destroy(col.gameObject);
							// Red gems are worth 10, and each one also lowers the shared
							// Grid.redGems count.
							Grid.redGems -= 1;
						}
						else {
							if (col.gameObject.tag == "destination") {
								yield return new UnityEngine.WaitForSeconds(0.5F);
								UnityEngine.PlayerPrefs.SetInt("gems", this.gems);
								UnityEngine.PlayerPrefs.SetInt("speedcost", this.speedcost);
								UnityEngine.PlayerPrefs.SetInt("fireratecost", this.fireratecost);
								UnityEngine.PlayerPrefs.SetInt("damagecost", this.damagecost);
								UnityEngine.PlayerPrefs.SetInt("hpcost", this.hpcost);
								UnityEngine.PlayerPrefs.SetInt("numDynamites", this.numDynamites);
								UnityEngine.PlayerPrefs.SetFloat("speed", this.speed);
								UnityEngine.PlayerPrefs.SetInt("attack", this.attack);
								UnityEngine.PlayerPrefs.SetInt("maxHP", this.maxHP);
								UnityEngine.PlayerPrefs.SetInt("waitshoot", this.waitshoot);
								Grid.state = "win";
							}
							else {
								if (col.gameObject.tag == "falsedestination") {
									// Shows the wrong-totem message for 300 OnGUI calls.
									this.wrongTotem = 300;
								}
							}
						}
					}
				}
			}
		}
	}
	public virtual void  takeDamage(int amount) {
		// Can push hp below 0; Update then clamps it to 0 and ends the game.
		this.hp -= amount;
	}
	public virtual void  shoot() {
		if (this.shoottimer == 0) {
			this.state = "shooting";
			// The spawn point is the first child of the model, which is grandchild 0,0 of this
			// object.
			UnityEngine.Transform  hand = this.transform.GetChild(0);
			hand = hand.transform.GetChild(0);
			Bullet  newproj = (Bullet) UnityEngine.Object.Instantiate(this.Bullet, new UnityEngine.Vector3(hand.transform.position.x, hand.transform.position.y - 0.02F, hand.transform.position.z), this.transform.rotation);
			newproj.attack = this.attack;
			// angle + toRotate is the heading the model faces mid-turn: turning from 270 to 0 with
			// 60 degrees left gives 0 + (-60), which is 300.
			newproj.angle = this.angle + this.toRotate;
			newproj.speed = 10;
			// The next shot waits waitshoot frames.
			this.shoottimer = this.waitshoot;
		}
	}
	public virtual void  throwDynamite() {
		// Does nothing when out of dynamite; the store purchase refills the count.
		if (this.numDynamites > 0) {
			this.state = "throwing";
			UnityEngine.Transform  hand = this.transform.GetChild(0);
			hand = hand.transform.GetChild(0);
			Dynamite  newproj = (Dynamite) UnityEngine.Object.Instantiate(this.Dynamite, new UnityEngine.Vector3(hand.transform.position.x, hand.transform.position.y + 0.5F, hand.transform.position.z), this.transform.rotation);
			newproj.angle = this.angle + this.toRotate;
			newproj.attack = this.attack;
			this.numDynamites -= 1;
		}
	}
	public void  Main() {
	}
}
