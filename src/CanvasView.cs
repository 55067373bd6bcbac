using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class CanvasView : MonoBehaviour {
public ListView actListView;
public string Title;
GameObject btn_next;
GameObject btn_prev;
GameObject txt_steps;
GameObject txt_title;
int curStep;
int maxStep;
int curID;

List<Sprite> mStepsList = new List<Sprite>();

void Awake ()
{
	btn_next = GameObject.Find("tl_next");
	btn_prev = GameObject.Find("tl_back");
	txt_steps = GameObject.Find("pnlBottom/txtSteps");
	btn_next.GetComponent<Button>().onClick.AddListener(() => Toolbar_OnNext());
	btn_prev.GetComponent<Button>().onClick.AddListener(() => Toolbar_OnPrev());
	txt_steps.GetComponent<Text>().text = string.Empty;
}

// Use this for initialization
public void StartShow ()
{
	curID = Globals.CurrentID;
	if (curID==0) return; // в базовой версии не грузим не просмотренные ракурсы
	Globals.firstClick = false;
	LoadStepsSprites();
	curStep = 0;
	maxStep = getStepsMaxIndex();
	btn_next.SetActive(maxStep > 0); // shown again unless the lesson has one step
	ShowStep();
	// ------ AD - hide banner --------
	mToolsClass.ADS_HideBanner();
}

private void LoadStepsSprites()
{
	Sprite s;
	int i = 0;
	bool another=false;
	mStepsList.Clear();
	// Scanning stops at the second missing index overall: with step_00, 01 and 03 present, 02 is
	// skipped and 04 ends it.
	do {		
		// Indexes are zero-padded to two digits, e.g. lesson07/step_03.
		s = Resources.Load<Sprite> ("Content/lesson" + curID.ToString("0#") + "/step_"+i.ToString("0#"));
		if (s)mStepsList.Add(s);
		// защита от того, чтобы после крайнего нумерованного кадра не осталось еще незагруженных кадров
		else if (!another) another=true; else break;
		i++;		
	} while (true);
}
	
int getStepsMaxIndex()
{
	return mStepsList.Count-1;
}

// Update is called once per frame
void Update ()
{	
	if (Input.GetKey (KeyCode.Escape))  OnHideForm ();	
}

void OnHideForm()
{
	actListView.gameObject.SetActive(true);
	this.gameObject.SetActive(false);
}
//-----------
void ShowStep ()
{
	Sprite s = mStepsList[curStep];
	GameObject.Find("imgStep").GetComponent<Image>().sprite = s;	
	string step = curStep.ToString()+" / "+maxStep.ToString();
	// With five sprites maxStep is 4, so step 0 shows no counter and later steps read "1 / 4" to
	// "4 / 4".
	if (curStep==0) step=string.Empty;
	txt_steps.GetComponent<Text>().text = step;
}

void Toolbar_OnPrev ()
{
	// Next may have been hidden on the last step.
	btn_next.SetActive(true);
	curStep--;
	// Going back from step 0 closes the viewer rather than indexing -1.
	if (curStep<0) OnHideForm(); else ShowStep();
}

void Toolbar_OnNext () 
{	
	curStep++;
	ShowStep();
	if (curStep==1) {
			Globals.firstClick = true;
			// реактивация баннера
			mToolsClass.ADS_RequestBanner();
	}	
	if (curStep>=maxStep) btn_next.SetActive(false);
}
} // class
