/*
 * Keeps inspector-assigned GameObject arrays in one place, reachable from other scripts through
 * the static now reference that Awake sets.
 */
using UnityEngine;

public class Path : MonoBehaviour {
	public static Path now;
	public GameObject[] arrayPath_laci;
	public GameObject[] arrayPath_door;
	public GameObject[] arrayPath_kayu;
	public GameObject[] arrayPath_perapian;
	public GameObject[] arrayPath_tongkat;
	public GameObject[] arrayPath_ranting;
	public GameObject[] arrayPath_boxkayu;
	public GameObject[] arrayPath_pohon;
	public GameObject[] arrayPath_kumpulanDaun;
	public GameObject[] arrayPath_sampah;
	public GameObject[] arrayPath_rumput;
	public GameObject[] arrayPath_batu;
	public GameObject[] arrayPath_jendela;
	public GameObject[] arrayPath_meja;
	public GameObject[] tungkuPerapian;
	public GameObject[] gantunganBaju;
	public GameObject[] vasBunga;
	void Awake()
	{
		// With several instances, the last one to wake wins; read now only after Awake has run,
		// for example in Start.
		now = this;
	}
}
