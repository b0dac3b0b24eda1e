/*
 * Turns bullet hits on named dinosaur colliders into scoring, UI updates and kills, all driven by
 * the OnHit override. The exact name of the collider that was hit selects one of twelve numbered
 * slots: Body, Head or Legs followed by 1 to 12. Each slot has static hit, life and head-hit
 * counters, so hits routed through any Hit_Body instance add to the same totals for that suffix.
 * Every handled hit adds a diamond, adds a part-dependent amount to the score and to the saved
 * Money preference, redraws the life icons and shows a popup that the Fade coroutine hides later.
 * The third hit on a slot runs the death sequence and lowers GlobalScripts.LevelTargetCount. When
 * that count reaches zero, the code sets Levelsuccesflag, or on level indices 3 and 4 with too few
 * headshots it sets GlobalScripts.Mode to 1.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Extends AS_BulletHiter and does its work in the OnHit override. The counters are static, so
/// every Hit_Body shares them and they keep their values when an instance is destroyed. The labels,
/// life icons, headshot targets and parent object are public or private instance fields, set per
/// component.
/// </summary>
public class Hit_Body : AS_BulletHiter {

		/// <summary>
		/// Number of distinct slots that have taken at least one head hit, because it grows only
		/// when a slot's token first becomes 1. On level indices 3 and 4 it is compared with
		/// headlevel4 or headlevel5, both for the progress label and for the success check at the
		/// last kill.
		/// </summary>
		public static int headshot_count;
		/// <summary>
		/// Per-slot hit counters, one for each numeric suffix, each starting at 0. Any part of slot
		/// N adds one. The kill block runs only when the counter equals exactly 3, so a fourth or
		/// later hit on that slot still scores but does not repeat the kill or lower the target
		/// count again.
		/// </summary>
		public static int dino1, dino2, dino3, dino4, dino5, dino6, dino7, dino8, dino9, dino10, dino11, dino12;
		/// <summary>
		/// Remaining lives per slot, starting at 3 and lowered by one per hit with no floor. The
		/// life icons show the first totalLifeN entries of life. With three icons, a value of 3
		/// shows all of them and a value of 0 or below hides them all. This counter only drives the
		/// icons; the kill is decided by the matching dinoN counter.
		/// </summary>
		public  static int totalLife1 = 3, totalLife2 = 3, totalLife3 = 3, totalLife4 = 3,totalLife5 = 3, totalLife6 = 3, totalLife7 = 3, totalLife8 = 3, totalLife9 = 3, totalLife10 = 3, totalLife11 = 3, totalLife12 = 3;
		public GameObject moneyParent;
		public UILabel moneybar;

		public GameObject diamondsParent;
		/// <summary>
		/// Label showing the static diamond total. It is rewritten on every handled hit, before the
		/// part-specific steps run.
		/// </summary>
		public UILabel diamond1;


		/// <summary>
		/// Object that the kill block animates, strips of its CharterScript and destroys. It is an
		/// instance field, so the object removed is the one this component points to, whatever slot
		/// suffix the struck collider carried.
		/// </summary>
		public GameObject parent;
		/// <summary>
		/// Label for headshot progress text such as [2/5]. It is written only while the level index
		/// is 3 or 4.
		/// </summary>
		public UILabel headshot;
		/// <summary>
		/// Headshots needed on level index 3. The value 5 caps the progress label and sets the
		/// success threshold for that level.
		/// </summary>
		int headlevel4 = 5;
		/// <summary>
		/// Headshots needed on level index 4. The value 7 is used the same way as headlevel4.
		/// </summary>
		int headlevel5 = 7;
		/// <summary>
		/// Running score shown in GameUI.scoreLabel. It is static and nothing in this class clears
		/// it. Example: a body hit, a head hit and a leg hit from a start of 0 give 20 + 30 + 10 =
		/// 60.
		/// </summary>
		public static int count=0;
		/// <summary>
		/// Static diamond total, raised by one on every handled hit of any part. It is copied to
		/// GlobalScripts.DimndCount after each increment, so that field always mirrors this one
		/// after OnHit runs.
		/// </summary>
		public static int diamond=0;
		public GameObject healthbar;
		/// <summary>
		/// Icons for the lives of the slot just hit. Index i is shown when i is below that slot's
		/// totalLife value. Every slot writes into this same array on this instance, so the array
		/// shows whichever slot was hit most recently.
		/// </summary>
		public GameObject[] life;
		public GameObject dinosaur;
		public GameObject[] dinos;
		static int targets = 0;
		public AS_ActionCamera camera;

		/// <summary>
		/// Per-slot head-hit counters. Only the step from 0 to 1 has an effect: that is when
		/// headshot_count grows. Repeated head hits on one slot therefore count once toward the
		/// headshot target.
		/// </summary>
		public static int token1 = 0, token2 = 0, token3 = 0, token4=0, token5=0, token6=0, token7=0, token8=0, token9=0, token10 = 0, token11 = 0, token12 = 0;

		/// <summary>
		/// Dispatches on the exact, case-sensitive name of the collider that was hit, using string
		/// equality. Head1 therefore never matches Head10. A name outside the twelve Body/Head/Legs
		/// sets falls through every test, and the hit changes nothing, not even through base.OnHit.
		/// base.OnHit is reached only from a kill block.
		/// </summary>
		public override void OnHit (RaycastHit hit, AS_Bullet bullet) {
				// Slot 1. All twelve slot branches run the same steps with their own dinoN,
				// totalLifeN and tokenN: count the hit, redraw the lives, add a diamond, award the
				// part, then check for the kill.
				if (hit.collider.name == "Body1" || hit.collider.name == "Head1" || hit.collider.name == "Legs1") {
						Debug.Log ("Hit with: " + hit.collider.name);
						// The hit is counted before the kill test at the end of the branch, so the
						// third hit itself is the one that sees dino1 == 3.
						dino1++;
				// Lowered on every hit with no floor. A fourth hit takes it to -1, and the loop
				// below then hides every icon.
				totalLife1--;
						Debug.Log ("Total Life for dino1 is now: " + totalLife1);
						// Rebuilds the whole icon row from totalLife1 instead of turning off one
						// icon, so the display follows the counter even if the counter jumped.
						// Example with three icons and totalLife1 = 1: icon 0 is shown and icons 1
						// and 2 are hidden.
						for (int i = 0; i < life.Length; i++) {
			
								if (i < totalLife1) {
										life [i].SetActive (true);
								} else {
										life [i].SetActive (false);
								}
						}
						// A diamond is granted for every hit on a known part, including hits after
						// the slot's kill.
						diamond++;
						// Assigns rather than adds, so DimndCount matches diamond after every
						// call, whatever DimndCount held before.
						GlobalScripts.DimndCount = diamond;
						// diamond1 is dereferenced on every hit. If it is not assigned, OnHit
						// stops here with an exception, before the score and money steps.
						diamond1.text = diamond.ToString ();

						Debug.Log ("Dinosaur 1 hits: " + dino1);

						// Part rewards are 20 for the body, 30 for the head and 10 for the legs.
						// Each amount goes both to the static score in count and to the Money key
						// in PlayerPrefs.
						if (hit.collider.name == "Body1") {
								// Runs a tag lookup twice per hit. If no object tagged
								// PlayerManager with a PlayerManage component exists, GetComponent
								// is called on null and the rest of the branch is skipped.
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Body Shot: $20";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								// Fade hides the popup 1.5 s after the latest hit.
								StartCoroutine ("Fade");
								// Example: with count at 40, this body hit makes it 60. Because
								// count is static, the new total is the same whichever instance
								// handled the hit.
								count = count + 20;
								Debug.Log ("count: " + count);

								// The score label shows the cumulative count, not the amount of
								// this hit. The lookup needs an object named exactly GameUIManager
								// that carries a GameUI component.
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
						

								// Read and write happen in one step. PlayerPrefs.GetInt returns 0
								// for a missing key, so on a fresh install the first body hit
								// stores 20.
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 20);
						} else if (hit.collider.name == "Head1") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Head Shot: $30";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								// Fade is started by its name as a string, so renaming the method
								// breaks this at run time rather than at compile time. The popup
								// was made visible just above, and Fade only ever hides it.
								StartCoroutine ("Fade");
								count = count + 30;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();

								// A head hit adds 30 to the saved Money, the largest of the three
								// part rewards.
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 30);

								// Counts every head hit on slot 1, but only the first one feeds
								// headshot_count. Example: three head hits on slot 1 give token1 =
								// 3 and raise headshot_count by one.
								token1 = token1 + 1;

								Debug.Log ("Token1: " + token1);
								if (token1 == 1) {
										headshot_count = headshot_count + 1;
										// On level index 3 the label tracks progress toward
										// headlevel4. The <= bound stops updates after [5/5], so
										// extra headshots leave that last text in place. Example:
										// the third distinct slot hit in the head shows [3/5].
										if (GlobalScripts.CurrLevelIndex == 3 && headshot_count <= headlevel4) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel4 + "]";
										}
										// Index 4 does the same against headlevel5 and tops out at
										// [7/7]. On any other level index the headshot label is
										// left untouched.
										if (GlobalScripts.CurrLevelIndex == 4 && headshot_count <= headlevel5) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel5 + "]";
										}
								}
						} else if (hit.collider.name == "Legs1") {
								// A leg hit is the lowest reward: 10 added to count and to Money.
								// It does not touch the head-hit token.
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Leg Shot: $10";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 10;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();

								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 10);
						}
						// Kill block. Equality rather than >= makes it run once per slot, so each
						// slot lowers LevelTargetCount at most once through this path. The lives
						// counter plays no part in the decision.
						if (dino1 == 3) {
								AddAudio(hit.point);
								// The base handler runs only on the killing hit. Earlier hits on
								// the slot are handled entirely by this override.
								base.OnHit (hit, bullet);
								Debug.Log ("<color=red>Hit Enemy</color>");
								// Drives the legacy Animation component on parent by clip name, so
								// parent needs an Animation component with a clip named die.
								parent.transform.animation.Play ("die");
								parent.transform.animation.wrapMode = WrapMode.Once;
								// Disables the BoxCollider on this component's own GameObject, so
								// raycasts stop hitting it. GetComponent must find one here, or
								// the block stops before the level tally changes.
								gameObject.GetComponent<BoxCollider> ().enabled = false;
								Debug.Log (GlobalScripts.LevelTargetCount);
								// Turns off the CharterScript component on parent while the death
								// animation plays. The object must carry that component, or this
								// line throws.
								parent.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
								// rigidbody is the legacy shortcut to this GameObject's Rigidbody.
								// Making it kinematic stops physics forces from moving it.
								rigidbody.isKinematic = true;
								// Destroys parent after a 3-second delay, which leaves time for
								// the die clip. If this component sits under parent, it is
								// destroyed along with it.
								Destroy (parent.transform.gameObject, 3);
								// One target fewer. Nothing keeps the count from going below zero,
								// and the success tests below look for exactly 0.
								GlobalScripts.LevelTargetCount = GlobalScripts.LevelTargetCount - 1;
									// Level indices 0 to 2 only require every target to be gone:
									// the kill that brings LevelTargetCount to 0 sets
									// Levelsuccesflag.
									if (GlobalScripts.CurrLevelIndex == 0 || GlobalScripts.CurrLevelIndex == 1 || GlobalScripts.CurrLevelIndex == 2) {
										if (GlobalScripts.LevelTargetCount == 0) {
												GlobalScripts.Levelsuccesflag = true;
												Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
											
										}
											
								} else if (GlobalScripts.CurrLevelIndex == 3 || GlobalScripts.CurrLevelIndex == 4) {
										// Indices 3 and 4 also require enough headshots, and that
										// is judged only at the moment the last target falls.
										// Headshots scored after that moment do not re-run this
										// test.
										if (GlobalScripts.LevelTargetCount == 0) {
												if (GlobalScripts.CurrLevelIndex == 3) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);

														// The repeated LevelTargetCount test is already
														// known to be true here, so only headshot_count
														// decides. Example: 5 at the last kill passes; 4
														// goes to the else.
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel4) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
														} else {
																// Too few headshots when the last target died. Mode
																// is set to 1 and Levelsuccesflag is left as it was.
																GlobalScripts.Mode = 1;
														}
												} else if (GlobalScripts.CurrLevelIndex == 4) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);

														// Index 4 requires headlevel5, which is 7 distinct
														// slots hit in the head. With 6 at the last kill,
														// the code goes to the else and sets Mode to 1.
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel5) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
													
														} else {
																GlobalScripts.Mode = 1;
														}
												}
										}
								}
						}

				}else if (hit.collider.name == "Body2" ||hit.collider.name == "Head2" || hit.collider.name == "Legs2") {
						// Slot 2, with the same steps as slot 1, using dino2, totalLife2 and
						// token2.
						Debug.Log ("Hit with: " + hit.collider.name);
						// dino2 and totalLife2 move one step in opposite directions per hit. From
						// 0 and 3, they read 1/2, then 2/1, then 3/0 after the first three hits.
						dino2++;
						totalLife2--;
						Debug.Log ("Total Life for dino2 is now: " + totalLife2);
			for (int i = 0; i < life.Length; i++) {
			
				if( i < totalLife2){
				life[i].SetActive(true);
				}
				else{
				life[i].SetActive(false);
				}
			}
						diamond++;
						GlobalScripts.DimndCount = diamond;
						diamond1.text = diamond.ToString ();
						Debug.Log ("Dinosaur 2 hits: " + dino2);
			
						if (hit.collider.name == "Body2") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Body Shot: $20";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 20;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
							 
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 20);
						} else if (hit.collider.name == "Head2") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Head Shot: $30";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 30;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
							
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 30);
								token2 = token2 + 1;
								// A head hit on slot 2 that follows one on slot 1 raises
								// headshot_count to 2. A second head hit on slot 2 leaves it
								// there.
								if (token2 == 1) {
										headshot_count = headshot_count + 1;
										Debug.Log ("Headshot count is: " + headshot_count);
										if (GlobalScripts.CurrLevelIndex == 3 && headshot_count <= headlevel4) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel4 + "]";
										}
										if (GlobalScripts.CurrLevelIndex == 4 && headshot_count <= headlevel5) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel5 + "]";
										}
								}
						} else if (hit.collider.name == "Legs2") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Leg Shot: $10";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 10;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
								
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 10);
						}
						// Only dino2 triggers this block. Changing the starting value of
						// totalLife2 would change the icons but not the number of hits needed for
						// the kill.
						if (dino2 == 3) {
								AddAudio(hit.point);
								base.OnHit (hit, bullet);
								Debug.Log ("<color=red>Hit Enemy</color>");
								parent.transform.animation.Play ("die");
								parent.transform.animation.wrapMode = WrapMode.Once;
								gameObject.GetComponent<BoxCollider> ().enabled = false;
								Debug.Log (GlobalScripts.LevelTargetCount);
								parent.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
								rigidbody.isKinematic = true;
								Destroy (parent.transform.gameObject, 3);
								// Example on level index 0 with LevelTargetCount 2: the first slot
								// killed leaves 1, and this kill brings it to 0 and sets the flag
								// below.
								GlobalScripts.LevelTargetCount = GlobalScripts.LevelTargetCount - 1;
								if (GlobalScripts.CurrLevelIndex == 0 || GlobalScripts.CurrLevelIndex == 1 || GlobalScripts.CurrLevelIndex == 2) {
										if (GlobalScripts.LevelTargetCount == 0) {
												GlobalScripts.Levelsuccesflag = true;
												Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
										}
								} else if (GlobalScripts.CurrLevelIndex == 3 || GlobalScripts.CurrLevelIndex == 4) {

										if (GlobalScripts.LevelTargetCount == 0) {
												if (GlobalScripts.CurrLevelIndex == 3) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel4) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
														} else {
																GlobalScripts.Mode = 1;
														}
												} else if (GlobalScripts.CurrLevelIndex == 4) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel5) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
													
														} else {
																GlobalScripts.Mode = 1;
														}
												}
										}
								}
						}
		}else if (hit.collider.name == "Body3" || hit.collider.name == "Head3" || hit.collider.name == "Legs3") {
						// Slot 3 uses dino3, totalLife3 and token3. It follows the same order of
						// steps, so the diamond and the life icons update before the part reward
						// is chosen.
						Debug.Log ("Hit with: " + hit.collider.name);
						dino3++;
						totalLife3--;
						Debug.Log ("Total Life for dino3 is now: " + totalLife3);
			for (int i = 0; i < life.Length; i++) {
			
				if( i < totalLife3){
				life[i].SetActive(true);
				}
				else{
				life[i].SetActive(false);
				}
			}
						diamond++;
						GlobalScripts.DimndCount = diamond;
						diamond1.text = diamond.ToString ();
			
						Debug.Log ("Dinosaur 3 hits: " + dino3);
			
						if (hit.collider.name == "Body3") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Body Shot: $20";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 20;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
			
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 20);
						} else if (hit.collider.name == "Head3") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Head Shot: $30";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 30;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
							
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 30);
								// Only the first head hit on slot 3 counts toward headshot_count,
								// because the test below checks token3 == 1 and not >= 1.
								token3 = token3 + 1;
								if (token3 == 1) {
										headshot_count = headshot_count + 1;
										if (GlobalScripts.CurrLevelIndex == 3 && headshot_count <= headlevel4) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel4 + "]";
										}
										if (GlobalScripts.CurrLevelIndex == 4 && headshot_count <= headlevel5) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel5 + "]";
										}
								}
						} else if (hit.collider.name == "Legs3") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Leg Shot: $10";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 10;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
							
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 10);
						}
						// Slot 3's kill. The struck collider can be the body, head or legs;
						// whichever part lands the third hit triggers the death sequence.
						if (dino3 == 3) {
								AddAudio(hit.point);
								base.OnHit (hit, bullet);
								Debug.Log ("<color=red>Hit Enemy</color>");
								parent.transform.animation.Play ("die");
								parent.transform.animation.wrapMode = WrapMode.Once;
								gameObject.GetComponent<BoxCollider> ().enabled = false;
								Debug.Log (GlobalScripts.LevelTargetCount);
								parent.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
								rigidbody.isKinematic = true;
								Destroy (parent.transform.gameObject, 3);
								GlobalScripts.LevelTargetCount = GlobalScripts.LevelTargetCount - 1;
								if (GlobalScripts.CurrLevelIndex == 0 || GlobalScripts.CurrLevelIndex == 1 || GlobalScripts.CurrLevelIndex == 2) {
										if (GlobalScripts.LevelTargetCount == 0) {
												GlobalScripts.Levelsuccesflag = true;
												Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
										}
								} else if (GlobalScripts.CurrLevelIndex == 3 || GlobalScripts.CurrLevelIndex == 4) {

										if (GlobalScripts.LevelTargetCount == 0) {
												if (GlobalScripts.CurrLevelIndex == 3) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel4) {
																
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
														} else {
																GlobalScripts.Mode = 1;
														}
												} else if (GlobalScripts.CurrLevelIndex == 4) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel5) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
													
														} else {
																GlobalScripts.Mode = 1;
														}
												}
										}
								}
						}
		}else if (hit.collider.name == "Body4" || hit.collider.name == "Head4" || hit.collider.name == "Legs4") {
						// Slot 4, matched on Body4, Head4 or Legs4 in the same way as the earlier
						// slots.
						Debug.Log ("Hit with: " + hit.collider.name);
						dino4++;
						totalLife4--;
						Debug.Log ("Total Life for dino4 is now: " + totalLife4);
			for (int i = 0; i < life.Length; i++) {
			
				if( i < totalLife4){
				life[i].SetActive(true);
				}
				else{
				life[i].SetActive(false);
				}
			}
						diamond++;
						GlobalScripts.DimndCount = diamond;
						diamond1.text = diamond.ToString ();
			
						Debug.Log ("Dinosaur 4 hits: " + dino4);
			
						if (hit.collider.name == "Body4") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Body Shot: $20";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 20;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();

								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 20);
						} else if (hit.collider.name == "Head4") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Head Shot: $30";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 30;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
							
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 30);
								// Example on level index 3: first head hits on slots 1 to 4 show
								// [1/5] up to [4/5]. A fifth distinct slot shows [5/5], and later
								// ones leave that text.
								token4 = token4 + 1;
								if (token4 == 1) {
										headshot_count = headshot_count + 1;
										if (GlobalScripts.CurrLevelIndex == 3 && headshot_count <= headlevel4) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel4 + "]";
										}
										if (GlobalScripts.CurrLevelIndex == 4 && headshot_count <= headlevel5) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel5 + "]";
										}
								}
						} else if (hit.collider.name == "Legs4") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Leg Shot: $10";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 10;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
							
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 10);
						}
						// Slot 4's kill. The death sequence and the level tally both run inside
						// this single OnHit call, with no waiting except the delayed Destroy.
						if (dino4 == 3) {
								AddAudio(hit.point);
								base.OnHit (hit, bullet);
								Debug.Log ("<color=red>Hit Enemy</color>");
								parent.transform.animation.Play ("die");
								parent.transform.animation.wrapMode = WrapMode.Once;
								gameObject.GetComponent<BoxCollider> ().enabled = false;
								Debug.Log (GlobalScripts.LevelTargetCount);
								parent.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
								rigidbody.isKinematic = true;
								Destroy (parent.transform.gameObject, 3);
								GlobalScripts.LevelTargetCount = GlobalScripts.LevelTargetCount - 1;
								if (GlobalScripts.CurrLevelIndex == 0 || GlobalScripts.CurrLevelIndex == 1 || GlobalScripts.CurrLevelIndex == 2) {
										if (GlobalScripts.LevelTargetCount == 0) {
												GlobalScripts.Levelsuccesflag = true;
												Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
										}
								} else if (GlobalScripts.CurrLevelIndex == 3 || GlobalScripts.CurrLevelIndex == 4) {

										if (GlobalScripts.LevelTargetCount == 0) {
												if (GlobalScripts.CurrLevelIndex == 3) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel4) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
														} else {
																GlobalScripts.Mode = 1;
														}
												} else if (GlobalScripts.CurrLevelIndex == 4) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel5) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
													
														} else {
																GlobalScripts.Mode = 1;
														}
												}
										}
								}
						}
		}else if (hit.collider.name == "Head5" || hit.collider.name == "Body5" || hit.collider.name == "Legs5") {
						// Slot 5 lists Head first in its test. The order of the || chain does not
						// change which names match.
						Debug.Log ("Hit with: " + hit.collider.name);
						dino5++;
						totalLife5--;
						Debug.Log ("Total Life for dino1 is now: " + totalLife5);
			for (int i = 0; i < life.Length; i++) {
			
				if( i < totalLife5){
				life[i].SetActive(true);
				}
				else{
				life[i].SetActive(false);
				}
			}
						diamond++;
						GlobalScripts.DimndCount = diamond;
						diamond1.text = diamond.ToString ();

						Debug.Log ("Dinosaur 5 hits: " + dino5);
			
						if (hit.collider.name == "Body5") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Body Shot: $20";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 20;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
			
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 20);
						} else if (hit.collider.name == "Head5") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Head Shot: $30";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 30;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
							
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 30);
								// token5 keeps climbing with every further head hit on slot 5.
								// Only the value 1 matters, so the count never needs resetting
								// within a run.
								token5 = token5 + 1;
								if (token5 == 1) {
										headshot_count = headshot_count + 1;
										if (GlobalScripts.CurrLevelIndex == 3 && headshot_count <= headlevel4) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel4 + "]";
										}
										if (GlobalScripts.CurrLevelIndex == 4 && headshot_count <= headlevel5) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel5 + "]";
										}
								}
						} else if (hit.collider.name == "Legs5") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Leg Shot: $10";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 10;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
			
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 10);
						}
						// Slot 5's kill. As in the other slots, base.OnHit receives the same hit
						// and bullet that this override was given.
						if (dino5 == 3) {
								AddAudio(hit.point);
								base.OnHit (hit, bullet);
								Debug.Log ("<color=red>Hit Enemy</color>");
								parent.transform.animation.Play ("die");
								parent.transform.animation.wrapMode = WrapMode.Once;
								gameObject.GetComponent<BoxCollider> ().enabled = false;
								Debug.Log (GlobalScripts.LevelTargetCount);
								parent.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
								rigidbody.isKinematic = true;
								Destroy (parent.transform.gameObject, 3);
								GlobalScripts.LevelTargetCount = GlobalScripts.LevelTargetCount - 1;
								if (GlobalScripts.CurrLevelIndex == 0 || GlobalScripts.CurrLevelIndex == 1 || GlobalScripts.CurrLevelIndex == 2) {
										if (GlobalScripts.LevelTargetCount == 0) {
												GlobalScripts.Levelsuccesflag = true;
												Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
										}
								} else if (GlobalScripts.CurrLevelIndex == 3 || GlobalScripts.CurrLevelIndex == 4) {

										if (GlobalScripts.LevelTargetCount == 0) {
												if (GlobalScripts.CurrLevelIndex == 3) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel4) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
														} else {
																GlobalScripts.Mode = 1;
														}
												} else if (GlobalScripts.CurrLevelIndex == 4) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel5) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
													
														} else {
																GlobalScripts.Mode = 1;
														}
												}
										}
								}
						}
				}else if (hit.collider.name == "Head6" || hit.collider.name == "Body6" || hit.collider.name == "Legs6") {
						// Slot 6, using dino6, totalLife6 and token6.
						Debug.Log ("Hit with: " + hit.collider.name);
						dino6++;
						totalLife6--;
						Debug.Log ("Total Life for dino6 is now: " + totalLife6);
			for (int i = 0; i < life.Length; i++) {
			
				if( i < totalLife6){
				life[i].SetActive(true);
				}
				else{
				life[i].SetActive(false);
				}
			}
						diamond++;
						GlobalScripts.DimndCount = diamond;
						diamond1.text = diamond.ToString ();
			
						Debug.Log ("Dinosaur 6 hits: " + dino6);
			
						if (hit.collider.name == "Body6") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Body Shot: $20";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 20;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
			
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 20);
						} else if (hit.collider.name == "Head6") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Head Shot: $30";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 30;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
			
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 30);
								token6 = token6 + 1;
								// A first head hit on slot 6 while the level index is not 3 or 4
								// still raises headshot_count, but no label changes.
								if (token6 == 1) {
										headshot_count = headshot_count + 1;
										if (GlobalScripts.CurrLevelIndex == 3 && headshot_count <= headlevel4) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel4 + "]";
										}
										if (GlobalScripts.CurrLevelIndex == 4 && headshot_count <= headlevel5) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel5 + "]";
										}
								}
						} else if (hit.collider.name == "Legs6") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Leg Shot: $10";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 10;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
							
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 10);
						}
						// Slot 6's kill. On level index 3, if this is the last target and
						// headshot_count is 5 or more, Levelsuccesflag is set. Otherwise Mode
						// becomes 1.
						if (dino6 == 3) {
								AddAudio(hit.point);
								base.OnHit (hit, bullet);
								Debug.Log ("<color=red>Hit Enemy</color>");
								parent.transform.animation.Play ("die");
								parent.transform.animation.wrapMode = WrapMode.Once;
								gameObject.GetComponent<BoxCollider> ().enabled = false;
								Debug.Log (GlobalScripts.LevelTargetCount);
								parent.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
								rigidbody.isKinematic = true;
								Destroy (parent.transform.gameObject, 3);
								GlobalScripts.LevelTargetCount = GlobalScripts.LevelTargetCount - 1;
								if (GlobalScripts.CurrLevelIndex == 0 || GlobalScripts.CurrLevelIndex == 1 || GlobalScripts.CurrLevelIndex == 2) {
										if (GlobalScripts.LevelTargetCount == 0) {
												GlobalScripts.Levelsuccesflag = true;
												Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
										}
								} else if (GlobalScripts.CurrLevelIndex == 3 || GlobalScripts.CurrLevelIndex == 4) {

										if (GlobalScripts.LevelTargetCount == 0) {
												if (GlobalScripts.CurrLevelIndex == 3) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel4) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
														} else {
																GlobalScripts.Mode = 1;
														}
												} else if (GlobalScripts.CurrLevelIndex == 4) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel5) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
													
														} else {
																GlobalScripts.Mode = 1;
														}
												}
										}
								}
						}
				}else if (hit.collider.name == "Head7" || hit.collider.name == "Body7" || hit.collider.name == "Legs7") {
						// Slot 7, matched on Head7, Body7 or Legs7.
						Debug.Log ("Hit with: " + hit.collider.name);
						dino7++;
						totalLife7--;
						Debug.Log ("Total Life for dino8 is now: " + totalLife7);
			for (int i = 0; i < life.Length; i++) {
			
				if( i < totalLife7){
				life[i].SetActive(true);
				}
				else{
				life[i].SetActive(false);
				}
			}
						diamond++;
						GlobalScripts.DimndCount = diamond;
						diamond1.text = diamond.ToString ();
			
						Debug.Log ("Dinosaur 7 hits: " + dino7);

						if (hit.collider.name == "Body7") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Body Shot: $20";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 20;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
			
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 20);
						} else if (hit.collider.name == "Head7") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Head Shot: $30";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 30;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
							
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 30);
								// The head reward and the token update happen together, so every
								// head hit pays 30 even when it no longer counts toward headshots.
								token7 = token7 + 1;
								if (token7 == 1) {
										headshot_count = headshot_count + 1;
										if (GlobalScripts.CurrLevelIndex == 3 && headshot_count <= headlevel4) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel4 + "]";
										}
										if (GlobalScripts.CurrLevelIndex == 4 && headshot_count <= headlevel5) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel5 + "]";
										}
								}
						} else if (hit.collider.name == "Legs7") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Leg Shot: $10";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 10;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
							
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 10);
						}
						// Slot 7's kill. A fourth hit on slot 7, arriving through another collider
						// with the same suffix, gives score and a diamond but skips this block.
						if (dino7 == 3) {
								AddAudio(hit.point);
								base.OnHit (hit, bullet);
								Debug.Log ("<color=red>Hit Enemy</color>");
								parent.transform.animation.Play ("die");
								parent.transform.animation.wrapMode = WrapMode.Once;
								gameObject.GetComponent<BoxCollider> ().enabled = false;
								Debug.Log (GlobalScripts.LevelTargetCount);
								parent.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
								rigidbody.isKinematic = true;
								Destroy (parent.transform.gameObject, 3);
								GlobalScripts.LevelTargetCount = GlobalScripts.LevelTargetCount - 1;
								if (GlobalScripts.CurrLevelIndex == 0 || GlobalScripts.CurrLevelIndex == 1 || GlobalScripts.CurrLevelIndex == 2) {
										if (GlobalScripts.LevelTargetCount == 0) {
												GlobalScripts.Levelsuccesflag = true;
												Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
										}
								} else if (GlobalScripts.CurrLevelIndex == 3 || GlobalScripts.CurrLevelIndex == 4) {

										if (GlobalScripts.LevelTargetCount == 0) {
												if (GlobalScripts.CurrLevelIndex == 3) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel4) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
														} else {
																GlobalScripts.Mode = 1;
														}
												} else if (GlobalScripts.CurrLevelIndex == 4) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel5) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
													
														} else {
																GlobalScripts.Mode = 1;
														}
												}
										}
								}
						}
				}else if (hit.collider.name == "Head8" || hit.collider.name == "Body8" || hit.collider.name == "Legs8") {
						// Slot 8, using dino8, totalLife8 and token8.
						Debug.Log ("Hit with: " + hit.collider.name);
						dino8++;
						totalLife8--;
						Debug.Log ("Total Life for dino8 is now: " + totalLife8);
			for (int i = 0; i < life.Length; i++) {
			
				if( i < totalLife8){
				life[i].SetActive(true);
				}
				else{
				life[i].SetActive(false);
				}
			}
						diamond++;
						GlobalScripts.DimndCount = diamond;
						diamond1.text = diamond.ToString ();
			
						Debug.Log ("Dinosaur 8 hits: " + dino8);
			
						if (hit.collider.name == "Body8") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Body Shot: $20";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 20;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
			
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 20);
						} else if (hit.collider.name == "Head8") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Head Shot: $30";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 30;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
			
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 30);
								token8 = token8 + 1;
								if (token8 == 1) {
										headshot_count = headshot_count + 1;
										if (GlobalScripts.CurrLevelIndex == 3 && headshot_count <= headlevel4) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel4 + "]";
										}
										if (GlobalScripts.CurrLevelIndex == 4 && headshot_count <= headlevel5) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel5 + "]";
										}
								}
						} else if (hit.collider.name == "Legs8") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Leg Shot: $10";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 10;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
							
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 10);
						}
						// Slot 8's kill. It disables this component's BoxCollider, not necessarily
						// the collider that was hit, since the dispatch uses hit.collider by name
						// only.
						if (dino8 == 3) {
								AddAudio(hit.point);
								base.OnHit (hit, bullet);
								Debug.Log ("<color=red>Hit Enemy</color>");
								parent.transform.animation.Play ("die");
								parent.transform.animation.wrapMode = WrapMode.Once;
								gameObject.GetComponent<BoxCollider> ().enabled = false;
								Debug.Log (GlobalScripts.LevelTargetCount);
								parent.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
								rigidbody.isKinematic = true;
								Destroy (parent.transform.gameObject, 3);
								GlobalScripts.LevelTargetCount = GlobalScripts.LevelTargetCount - 1;
								if (GlobalScripts.CurrLevelIndex == 0 || GlobalScripts.CurrLevelIndex == 1 || GlobalScripts.CurrLevelIndex == 2) {
										if (GlobalScripts.LevelTargetCount == 0) {
												GlobalScripts.Levelsuccesflag = true;
												Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
										}
								} else if (GlobalScripts.CurrLevelIndex == 3 || GlobalScripts.CurrLevelIndex == 4) {

										if (GlobalScripts.LevelTargetCount == 0) {
												if (GlobalScripts.CurrLevelIndex == 3) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel4) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
														} else {
																GlobalScripts.Mode = 1;
														}
												} else if (GlobalScripts.CurrLevelIndex == 4) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel5) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
													
														} else {
																GlobalScripts.Mode = 1;
														}
												}
										}
								}
						}
				}else if (hit.collider.name == "Head9" || hit.collider.name == "Body9" || hit.collider.name == "Legs9") {
						// Slot 9, using dino9, totalLife9 and token9.
						Debug.Log ("Hit with: " + hit.collider.name);
						dino9++;
						totalLife9--;
						Debug.Log ("Total Life for dino9 is now: " + totalLife9);
			for (int i = 0; i < life.Length; i++) {
			
				if( i < totalLife9){
				life[i].SetActive(true);
				}
				else{
				life[i].SetActive(false);
				}
			}
						diamond++;
						GlobalScripts.DimndCount = diamond;
						diamond1.text = diamond.ToString ();
			
						Debug.Log ("Dinosaur 9 hits: " + dino9);
			
						if (hit.collider.name == "Body9") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Body Shot: $20";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 20;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
			
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 20);
						} else if (hit.collider.name == "Head9") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Head Shot: $30";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 30;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
							
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 30);
								token9 = token9 + 1;
								if (token9 == 1) {
										headshot_count = headshot_count + 1;
										if (GlobalScripts.CurrLevelIndex == 3 && headshot_count <= headlevel4) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel4 + "]";
										}
										if (GlobalScripts.CurrLevelIndex == 4 && headshot_count <= headlevel5) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel5 + "]";
										}
								}
						} else if (hit.collider.name == "Legs9") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Leg Shot: $10";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 10;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
							
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 10);
						}
						if (dino9 == 3) {
								AddAudio(hit.point);
								base.OnHit (hit, bullet);
								Debug.Log ("<color=red>Hit Enemy</color>");
								parent.transform.animation.Play ("die");
								parent.transform.animation.wrapMode = WrapMode.Once;
								gameObject.GetComponent<BoxCollider> ().enabled = false;
								Debug.Log (GlobalScripts.LevelTargetCount);
								parent.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
								rigidbody.isKinematic = true;
								Destroy (parent.transform.gameObject, 3);
								GlobalScripts.LevelTargetCount = GlobalScripts.LevelTargetCount - 1;
								if (GlobalScripts.CurrLevelIndex == 0 || GlobalScripts.CurrLevelIndex == 1 || GlobalScripts.CurrLevelIndex == 2) {
										if (GlobalScripts.LevelTargetCount == 0) {
												GlobalScripts.Levelsuccesflag = true;
												Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
										}
								} else if (GlobalScripts.CurrLevelIndex == 3 || GlobalScripts.CurrLevelIndex == 4) {
										// Logged only for slot 9's kill on level index 3 or 4,
										// before the target-count test.
										Debug.Log ("In the outer condition");
										if (GlobalScripts.LevelTargetCount == 0) {
												if (GlobalScripts.CurrLevelIndex == 3) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel4) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
														} else {
																GlobalScripts.Mode = 1;
														}
												} else if (GlobalScripts.CurrLevelIndex == 4) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel5) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
													
														} else {
																GlobalScripts.Mode = 1;
														}
												}
										}
								}
						}
				}else if (hit.collider.name == "Head10" || hit.collider.name == "Body10" || hit.collider.name == "Legs10") {
						// Slot 10, matched on Head10, Body10 or Legs10. Exact equality keeps these
						// names apart from the slot 1 names.
						Debug.Log ("Hit with: " + hit.collider.name);
						dino10++;
						totalLife10--;
						Debug.Log ("Total Life for dino8 is now: " + totalLife10);
			for (int i = 0; i < life.Length; i++) {
			
				if( i < totalLife10){
				life[i].SetActive(true);
				}
				else{
				life[i].SetActive(false);
				}
			}
						diamond++;
						GlobalScripts.DimndCount = diamond;
						diamond1.text = diamond.ToString ();
			
						Debug.Log ("Dinosaur 10 hits: " + dino10);
			
						if (hit.collider.name == "Body10") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Body Shot: $20";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 20;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
			
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 20);
						} else if (hit.collider.name == "Head10") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Head Shot: $30";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 30;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
			
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 30);
								// Example: the first head hit on slot 10 on level index 4, after
								// six other slots were hit in the head, shows [7/7].
								token10 = token10 + 1;
								if (token10 == 1) {
										headshot_count = headshot_count + 1;
										if (GlobalScripts.CurrLevelIndex == 3 && headshot_count <= headlevel4) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel4 + "]";
										}
										if (GlobalScripts.CurrLevelIndex == 4 && headshot_count <= headlevel5) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel5 + "]";
										}
								}
						} else if (hit.collider.name == "Legs10") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Leg Shot: $10";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 10;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
							
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 10);
						}
						// Slot 10's kill. The kill is judged on dino10 alone, whichever part
						// received the earlier hits.
						if (dino10 == 3) {
								AddAudio(hit.point);
								base.OnHit (hit, bullet);
								Debug.Log ("<color=red>Hit Enemy</color>");
								parent.transform.animation.Play ("die");
								parent.transform.animation.wrapMode = WrapMode.Once;
								gameObject.GetComponent<BoxCollider> ().enabled = false;
								Debug.Log (GlobalScripts.LevelTargetCount);
								parent.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
								rigidbody.isKinematic = true;
								Destroy (parent.transform.gameObject, 3);
								GlobalScripts.LevelTargetCount = GlobalScripts.LevelTargetCount - 1;
								if (GlobalScripts.CurrLevelIndex == 0 || GlobalScripts.CurrLevelIndex == 1 || GlobalScripts.CurrLevelIndex == 2) {
										if (GlobalScripts.LevelTargetCount == 0) {
												GlobalScripts.Levelsuccesflag = true;
												Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
										}
								} else if (GlobalScripts.CurrLevelIndex == 3 || GlobalScripts.CurrLevelIndex == 4) {

										if (GlobalScripts.LevelTargetCount == 0) {
												if (GlobalScripts.CurrLevelIndex == 3) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel4) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
														} else {
																GlobalScripts.Mode = 1;
														}
												} else if (GlobalScripts.CurrLevelIndex == 4) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel5) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
													
														} else {
																GlobalScripts.Mode = 1;
														}
												}
										}
								}
						}
				}else if (hit.collider.name == "Head11" || hit.collider.name == "Body11" || hit.collider.name == "Legs11") {
						// Slot 11, using dino11, totalLife11 and token11.
						Debug.Log ("Hit with: " + hit.collider.name);
						dino11++;
						totalLife11--;
						Debug.Log ("Total Life for dino11 is now: " + totalLife11);
			for (int i = 0; i < life.Length; i++) {
			
				if( i < totalLife11){
				life[i].SetActive(true);
				}
				else{
				life[i].SetActive(false);
				}
			}
						diamond++;
						GlobalScripts.DimndCount = diamond;
						diamond1.text = diamond.ToString ();
			
						Debug.Log ("Dinosaur 11 hits: " + dino11);
			
						if (hit.collider.name == "Body11") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Body Shot: $20";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 20;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
			
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 20);
						} else if (hit.collider.name == "Head11") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Head Shot: $30";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 30;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
			
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 30);
								token11 = token11 + 1;
								if (token11 == 1) {
										headshot_count = headshot_count + 1;
										if (GlobalScripts.CurrLevelIndex == 3 && headshot_count <= headlevel4) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel4 + "]";
										}
										if (GlobalScripts.CurrLevelIndex == 4 && headshot_count <= headlevel5) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel5 + "]";
										}
								}
						} else if (hit.collider.name == "Legs11") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Leg Shot: $10";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 10;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
			
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 10);
						}
						// Slot 11's kill. The level tally uses the same LevelTargetCount as every
						// other slot, so kills on different slots count toward one shared total.
						if (dino11 == 3) {
								AddAudio(hit.point);
								base.OnHit (hit, bullet);
								Debug.Log ("<color=red>Hit Enemy</color>");
								parent.transform.animation.Play ("die");
								parent.transform.animation.wrapMode = WrapMode.Once;
								gameObject.GetComponent<BoxCollider> ().enabled = false;
								Debug.Log (GlobalScripts.LevelTargetCount);
								parent.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
								rigidbody.isKinematic = true;
								Destroy (parent.transform.gameObject, 3);
								GlobalScripts.LevelTargetCount = GlobalScripts.LevelTargetCount - 1;
								if (GlobalScripts.CurrLevelIndex == 0 || GlobalScripts.CurrLevelIndex == 1 || GlobalScripts.CurrLevelIndex == 2) {
										if (GlobalScripts.LevelTargetCount == 0) {
												GlobalScripts.Levelsuccesflag = true;
												Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
										}
								} else if (GlobalScripts.CurrLevelIndex == 3 || GlobalScripts.CurrLevelIndex == 4) {

										if (GlobalScripts.LevelTargetCount == 0) {
												if (GlobalScripts.CurrLevelIndex == 3) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel4) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
														} else {
																GlobalScripts.Mode = 1;
														}
												} else if (GlobalScripts.CurrLevelIndex == 4) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel5) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
													
														} else {
																GlobalScripts.Mode = 1;
														}
												}
										}
								}
						}
				}else if (hit.collider.name == "Head12" || hit.collider.name == "Body12" || hit.collider.name == "Legs12") {
						// Slot 12, the last numbered slot. Any collider name not matched by the
						// twelve tests ends OnHit with no effect.
						Debug.Log ("Hit with: " + hit.collider.name);
						dino12++;
						totalLife12--;
						Debug.Log ("Total Life for dino12 is now: " + totalLife12);
			for (int i = 0; i < life.Length; i++) {
			
				if( i < totalLife12){
				life[i].SetActive(true);
				}
				else{
				life[i].SetActive(false);
				}
			}
						diamond++;
						GlobalScripts.DimndCount = diamond;
						diamond1.text = diamond.ToString ();
			
						Debug.Log ("Dinosaur 12 hits: " + dino12);
			
						if (hit.collider.name == "Body12") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Body Shot: $20";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 20;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
			
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 20);
						} else if (hit.collider.name == "Head12") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Head Shot: $30";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 30;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
			
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 30);
								token12 = token12 + 1;
								// A first head hit on slot 12 raises headshot_count the same way
								// as on any other slot. Which slots were hit in the head is not
								// tracked, only how many.
								if (token12 == 1) {
										headshot_count = headshot_count + 1;
										if (GlobalScripts.CurrLevelIndex == 3 && headshot_count <= headlevel4) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel4 + "]";
										}
										if (GlobalScripts.CurrLevelIndex == 4 && headshot_count <= headlevel5) {
												Debug.Log ("Current level is: " + GlobalScripts.CurrLevelIndex + 1);
												headshot.text = "[" + headshot_count + "/" + headlevel5 + "]";
										}
								}
						} else if (hit.collider.name == "Legs12") {
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartName.text = "Leg Shot: $10";
								GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (true);
								StartCoroutine ("Fade");
								count = count + 10;
								Debug.Log ("count: " + count);
								GameObject.Find ("GameUIManager").GetComponent<GameUI> ().scoreLabel.text = count.ToString ();
			
								PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 10);
						}
						// Slot 12's kill. On level index 4 with the last target gone, success
						// needs headshot_count of at least 7. Otherwise GlobalScripts.Mode is set
						// to 1.
						if (dino12 == 3) {
								AddAudio(hit.point);
								base.OnHit (hit, bullet);
								Debug.Log ("<color=red>Hit Enemy</color>");
								parent.transform.animation.Play ("die");
								parent.transform.animation.wrapMode = WrapMode.Once;
								gameObject.GetComponent<BoxCollider> ().enabled = false;
								Debug.Log (GlobalScripts.LevelTargetCount);
								parent.transform.gameObject.GetComponent<CharterScript> ().enabled = false;
								rigidbody.isKinematic = true;
								Destroy (parent.transform.gameObject, 3);
								GlobalScripts.LevelTargetCount = GlobalScripts.LevelTargetCount - 1;
								if (GlobalScripts.CurrLevelIndex == 0 || GlobalScripts.CurrLevelIndex == 1 || GlobalScripts.CurrLevelIndex == 2) {
										if (GlobalScripts.LevelTargetCount == 0) {
												GlobalScripts.Levelsuccesflag = true;
												Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
										}
								} else if (GlobalScripts.CurrLevelIndex == 3 || GlobalScripts.CurrLevelIndex == 4) {

										if (GlobalScripts.LevelTargetCount == 0) {
												if (GlobalScripts.CurrLevelIndex == 3) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel4) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
												
														} else {
																GlobalScripts.Mode = 1;
														}
												} else if (GlobalScripts.CurrLevelIndex == 4) {
														Debug.Log (GlobalScripts.CurrLevelIndex + "      " + headshot_count);
												
														if (GlobalScripts.LevelTargetCount == 0 && headshot_count >= headlevel5) {
																GlobalScripts.Levelsuccesflag = true;
																Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
													
														} else {
																GlobalScripts.Mode = 1;
														}
												}
										}
								}
						}
				}
		}

/// <summary>
/// Coroutine that lowers LevelTargetCount by one after a delay and then sets Levelsuccesflag
/// regardless of the resulting count. It has effect only when started with StartCoroutine; a plain
/// call just builds the iterator.
/// </summary>
IEnumerator Wait()
{
		// WaitForSeconds uses scaled game time, so while Time.timeScale is 0 the coroutine stays
		// suspended.
		yield return new WaitForSeconds(2);
		Debug.Log ("Waited");


	
		
		// The decrement and the flag are independent: the flag is set even when this decrement
		// leaves the count above zero.
		GlobalScripts.LevelTargetCount =GlobalScripts.LevelTargetCount - 1;
		GlobalScripts.Levelsuccesflag=true;
		
}
		
		/// <summary>
		/// Static ticket counter for Fade, shared by every Hit_Body, so a popup started through one
		/// instance is kept visible by a later hit through another.
		/// </summary>
		static int fades = 0;
		/// <summary>
		/// Hides the body-part popup 1.5 s after a hit, unless a later hit has started another
		/// Fade. The tag lookup happens again after the wait, so the PlayerManager object must
		/// still exist then.
		/// </summary>
		IEnumerator Fade()
		{
			// Takes the next ticket before waiting. Example: hits at 0 s and 1 s take tickets 1
			// and 2. At 1.5 s the first sees fades = 2 and does nothing; at 2.5 s the second hides
			// the popup.
			int fade = ++fades;
			yield return new WaitForSeconds(1.5f);
			
			if (fade == fades)
			GameObject.FindWithTag ("PlayerManager").GetComponent<PlayerManage> ().Body_PartParent.SetActive (false);
				
			
		}

		/// <summary>
		/// Public path that lowers LevelTargetCount by one and sets Levelsuccesflag when the count
		/// reaches exactly zero. Unlike the kill block, it ignores the level index and the headshot
		/// requirement.
		/// </summary>
		public void WaitForLevelCompletion() {
				GlobalScripts.LevelTargetCount = GlobalScripts.LevelTargetCount - 1;
				Debug.Log ("Just checking: " + GlobalScripts.LevelTargetCount);
						// Exact-zero test: if the count was already 0 or below, this call pushes
						// it further negative and sets nothing.
						if (GlobalScripts.LevelTargetCount == 0) {
								GlobalScripts.Levelsuccesflag = true;
								Debug.Log ("flag" + GlobalScripts.Levelsuccesflag);
						}
		}


		
}
