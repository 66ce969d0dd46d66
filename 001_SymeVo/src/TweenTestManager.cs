using UnityEngine;

public class TweenTestManager : MonoBehaviour {

	public float intervel;
	float time;

	TweenAniCurves[] Curves;
	TweenAni[] Anis;

	DG.Tweening.DOTweenAnimation[] dOTweens;

	TweenAniScale[] anisScale;

	TweenAniFade[] anisFade;

	// Use this for initialization
	void Start () {
		time = intervel;
		// Components are gathered once here. Ones added or activated later are not replayed.
		Curves = GetComponentsInChildren<TweenAniCurves> ();
		Anis = GetComponentsInChildren<TweenAni> ();
		dOTweens = GetComponentsInChildren<DG.Tweening.DOTweenAnimation> ();
		anisScale = GetComponentsInChildren<TweenAniScale> ();

		anisFade = GetComponentsInChildren<TweenAniFade> ();
	}

	void ReStart()
	{
		// Resetting the countdown makes the replay repeat every intervel seconds. An intervel of
		// zero or less never triggers a replay.
		time = intervel;
		for(int i=0;i<Curves.Length; i++){
			Curves[i].ReStart();
		}
		
		for(int i=0;i<Anis.Length; i++){
			Anis[i].ReStart();
		}


		for(int i = 0;i < dOTweens.Length; i++){
			dOTweens[i].DORestart(false);
		}
		for(int i = 0;i < anisScale.Length; i++){
			anisScale[i].ReStart();
		}

		for(int i = 0;i < anisFade.Length; i++){
			anisFade[i].ReStart();
		}

	}

	// Update is called once per frame
	void Update () {
		if (time > 0) {
			time -= Time.deltaTime;
			if(time <= 0){
				ReStart();
			}
		}
	}
}
