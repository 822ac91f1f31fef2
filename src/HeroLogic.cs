/*
 * Walks the hero along waypoint paths taken from Path.now and keeps MainGame.now.statusPosisi
 * naming where it is headed. Go picks a path by target name. From the base it walks that path at
 * once; elsewhere ToBase reverses the current path to walk home and queues the target's path as a
 * job. followPath, run each Update, moves toward the current waypoint and turns the sprite and
 * balloon text to face it. At the last waypoint it either starts the queued job or stops.
 */
using UnityEngine;

public class HeroLogic : MonoBehaviour {
	/// <summary>
	/// Set in Awake; MainGame.FinishStep1 reaches the hero through it.
	/// </summary>
	public static HeroLogic now;
	public float speed = 1f;
	/// <summary>
	/// Path being walked, indexed by pathNow; ToBase replaces it with its reverse for the walk
	/// home.
	/// </summary>
	GameObject[] pathToFollow;
	/// <summary>
	/// Path queued while walking home; followPath switches to it when the home path ends and
	/// haveJob is set.
	/// </summary>
	GameObject[] pathToFollowJobs;
	/// <summary>
	/// True at the base and also from the moment ToBase starts the walk home, not only after
	/// arriving.
	/// </summary>
	bool onBase = true;
	public GameObject bllonText;
	bool go;
	int pathNow;
	bool haveJob;
	string targetSekarang;
	/// <summary>
	/// Takes "standby", "jalanToTarget" or "jalanToBase"; followPath reads it to decide whether a
	/// finished path leaves the hero on base.
	/// </summary>
	string status="standby";
	public Animator anim;

	void Awake(){
		now = this;
	}
	void Update () {
		followPath ();
	}
	public void Go(string target){
		// On base there is no path home to walk, so "base" is taken as already reached.
		if (onBase && target == "base") {
			return;
		}
		anim.Play("Char_walk_1");
		targetSekarang = target;
		// ToBase sets onBase at once, so a Go during the walk home lands here. It replaces the
		// home path, and the hero walks from where it stands toward the new path's first waypoint.
		if (onBase) {
			status="jalanToTarget";
			// A new target starts its path from the first waypoint and drops a queued job.
			pathNow = 0;
			haveJob = false;
			// An unlisted target leaves pathToFollow and statusPosisi unchanged but still sets go,
			// so the previous path is walked again from index 0.
			switch (target) {
			case "laci":
				pathToFollow = Path.now.arrayPath_laci;
				MainGame.now.statusPosisi = "laci";
				break;
			case "door":
				pathToFollow = Path.now.arrayPath_door;
				MainGame.now.statusPosisi = "door";
				break;
			case "kayu":
				pathToFollow = Path.now.arrayPath_kayu;
				MainGame.now.statusPosisi = "kayu";
				break;
			case "perapian":
				pathToFollow = Path.now.arrayPath_perapian;
				MainGame.now.statusPosisi = "perapian";
				break;
			case "tongkat":
				pathToFollow = Path.now.arrayPath_tongkat;
				MainGame.now.statusPosisi = "tongkat";
				break;
			case "ranting":
				pathToFollow = Path.now.arrayPath_ranting;
				MainGame.now.statusPosisi = "ranting";
				break;
			case "boxkayu":
				pathToFollow = Path.now.arrayPath_boxkayu;
				MainGame.now.statusPosisi = "boxkayu";
				break;
			case "pohon":
				pathToFollow = Path.now.arrayPath_pohon;
				MainGame.now.statusPosisi = "pohon";
				break;
			case "kumpulanDaun":
				pathToFollow = Path.now.arrayPath_kumpulanDaun;
				MainGame.now.statusPosisi = "kumpulanDaun";
				break;
			case "sampah":
				pathToFollow = Path.now.arrayPath_sampah;
				MainGame.now.statusPosisi = "sampah";
				break;
			case "rumput" :
				pathToFollow = Path.now.arrayPath_rumput;
				MainGame.now.statusPosisi = "rumput";
				break;
			case "batu":
				pathToFollow = Path.now.arrayPath_batu;
				MainGame.now.statusPosisi = "batu";
				break;
			case "jendela" :
				pathToFollow = Path.now.arrayPath_jendela;
				MainGame.now.statusPosisi = "jendela";
				break;
			case "meja" :
				pathToFollow = Path.now.arrayPath_meja;
				MainGame.now.statusPosisi = "meja";
				break;
			case "gantunganBaju" :
				pathToFollow = Path.now.gantunganBaju;
				MainGame.now.statusPosisi = "gantunganBaju";
				break;
			case "pasBunga" :
				pathToFollow = Path.now.vasBunga;
				MainGame.now.statusPosisi = "pasBunga";
				break;
			}
			go = true;
		} else {
			// Away from the base, the walk home always comes first, over whatever path was last
			// walked.
			if (target == "base") {
				ToBase ();
			} else {
				ToBase ();
				// Targets not listed here still trigger the walk home but queue no job.
				switch (target) {
				case "laci":
					pathToFollowJobs = Path.now.arrayPath_laci;
					haveJob = true;
					break;
				case "door":
					pathToFollowJobs = Path.now.arrayPath_door;
					haveJob = true;
					break;
				case "kayu":
					pathToFollowJobs = Path.now.arrayPath_kayu;
					haveJob = true;
					break;
				case "perapian":
					pathToFollowJobs = Path.now.arrayPath_perapian;
					haveJob = true;
					break;
				case "tongkat":
					pathToFollowJobs = Path.now.arrayPath_tongkat;
					haveJob = true;
					break;
				case "ranting":
					pathToFollowJobs = Path.now.arrayPath_ranting;
					haveJob = true;
					break;
				case "boxkayu":
					pathToFollowJobs = Path.now.arrayPath_boxkayu;
					haveJob = true;
					break;
				case "pohon":
					pathToFollowJobs = Path.now.arrayPath_pohon;
					haveJob = true;
					break;
				case "kumpulanDaun":
					pathToFollowJobs = Path.now.arrayPath_kumpulanDaun;
					haveJob = true;
					break;
				case "sampah":
					pathToFollowJobs = Path.now.arrayPath_sampah;
					haveJob = true;
					break;
				case "rumput" :
					pathToFollowJobs = Path.now.arrayPath_rumput;
					haveJob = true;
					break;
				case "batu":
					pathToFollowJobs = Path.now.arrayPath_batu;
					haveJob = true;
					break;
				case "jendela" :
					pathToFollowJobs = Path.now.arrayPath_jendela;
					haveJob = true;
					break;
				case "meja" :
					pathToFollowJobs = Path.now.arrayPath_meja;
					haveJob = true;
					break;
				case "gantunganBaju" :
					pathToFollowJobs = Path.now.gantunganBaju;
					haveJob = true;
					break;
				case "pasBunga" :
					pathToFollowJobs = Path.now.vasBunga;
					haveJob = true;
					break;
				}
				go = true;

			}
		}
	}
	/// <summary>
	/// Reverses pathToFollow into a new array: with [A, B, C], i = 0 takes index 2, i = 1 takes
	/// index 1 and i = 2 takes index 0, giving [C, B, A]. pathNow is not reset here; after a
	/// finished path followPath has already set it to 0, so the walk home starts at the waypoint
	/// the hero stands on.
	/// </summary>
	public void ToBase(){
		anim.Play("Char_walk_1");
		int panjangArray = pathToFollow.Length;
		GameObject[] pathBaru = new GameObject[pathToFollow.Length];
		for (int i = 0; i < pathToFollow.Length; i++) {
			panjangArray--;
			pathBaru[i]=pathToFollow[panjangArray];
		}
		pathToFollow = pathBaru;
		status = "jalanToBase";
		MainGame.now.statusPosisi = "chair";
		go = true;
		onBase = true;
	}
	public void Stop(){
		status="standby";
		go = false;
	}

	void followPath(){
		if (go) {
			float step = speed * Time.deltaTime; // calculate distance to move
			// Assigning the Vector2 result sets z to 0, which the arrival test below relies on
			// because it compares against the waypoint with z = 0.
			transform.position = Vector2.MoveTowards (transform.position, new Vector2(pathToFollow [pathNow].transform.position.x,pathToFollow [pathNow].transform.position.y), step);
			if (transform.position.x > pathToFollow [pathNow].transform.position.x) {
				float jarak;
				jarak = transform.position.x - pathToFollow [pathNow].transform.position.x;
				// The 0.07 margin keeps the facing from flipping when the waypoint is almost
				// straight above or below and x differs only slightly.
				if (jarak > 0.07f) {
					transform.localScale = new Vector3 (1f, 1f, 1f);
					bllonText.transform.localScale = new Vector3 (1f, 1f, 1f);
				}
			} else {
				float jarak;
				jarak = pathToFollow [pathNow].transform.position.x - transform.position.x;
				if (jarak > 0.07f) {
					transform.localScale = new Vector3 (-1f, 1f, 1f);
					bllonText.transform.localScale = new Vector3 (-1f, 1f, 1f);
				}
			}
			// MoveTowards lands on the target once it is within one step, so this equality catches
			// arrival. For example, speed 1 at 60 fps gives steps of about 0.017 units.
			if(transform.position == new Vector3 (pathToFollow [pathNow].transform.position.x,pathToFollow [pathNow].transform.position.y,0)){
				pathNow ++;
				if(pathNow > pathToFollow.Length -1 ){
					go = false;
					anim.Play("Char_idle");
					if(MainGame.now.finish){
						MainGame.now.FinishStep2();
					}
					Debug.Log ("hit");
					// Reaching the end of any path counts as off base, except the walk home, which is
					// restored below.
					onBase = false;
					pathNow = 0;
					// A queued job replaces the finished home path and starts at once; setting
					// status here also keeps the check below from marking the hero on base.
					if(haveJob){
						pathToFollow = pathToFollowJobs;
						MainGame.now.statusPosisi = targetSekarang;
						status = "jalanToTarget";
						anim.Play("Char_walk_1");
						go = true;
						haveJob = false;
					}
					if(status == "jalanToBase"){
						onBase = true;
					}
				}
			}
		}

	}
}
