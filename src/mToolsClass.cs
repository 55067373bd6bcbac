using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Xml;
using UnityEngine.SceneManagement;
using System;

public class mToolsClass
{
public static bool adsLoaded;
static XmlDocument xmlParams; // params for XML resorces file - mToolsClass has not any asset in it, therefore exist in class
    
/// <summary>
/// Fills the static xmlParams, so an instance must exist before any static lookup or ad call.
/// </summary>
public mToolsClass()
{
	xmlParams = new XmlDocument();
	// Load file: params.xml - as Asset
	TextAsset datafile = (TextAsset)Resources.Load("XML/params");
	xmlParams.LoadXml(datafile.text);
}
//------- механика рейтинга на Android -------
public void RateApp ()
{
	string packageName = getParamsXMLValue("package");
	Application.OpenURL("market://details?id="+packageName);
	// Set once the store page opens, not on a confirmed rating.
	Globals.IsAppRated = true;
}

static string getParamsXMLValue (string param)
{
	string platform = "COMMON";
	string s = param;
	// Lookups always read the ANDROID section, and "rateid" is an alias for "package".
	platform="ANDROID"; // default platform
	switch (param)
	{
	case "rateid": 			s = "package"; break;
	}
	XmlNode _xmlNode = xmlParams.DocumentElement.SelectSingleNode("//resources/"+platform+"/string[@name=\"" + s + "\"]/text()");
	// The named string must exist, or _xmlNode is null here.
	return _xmlNode.InnerText;
}


//-------- Admob ------------
public static void ADS_RequestBanner () {
	string adKey = getParamsXMLValue("key_admob");
	bannerView?.Destroy(); // drop the earlier banner
	bannerView = new GoogleMobileAds.Api.BannerView(adKey, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Bottom);
	var request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
	bannerView.LoadAd(request);
	bannerView.Show();
	bannerView.AdLoaded += BannerView_AdLoaded;
}

private static void BannerView_AdLoaded(object sender, System.EventArgs e)
{
	adsLoaded = true;
}
	
static GoogleMobileAds.Api.BannerView bannerView;
static Dictionary<string,int> af;

public static void ADS_HideBanner ()
{
	// только реинициализация Баннера
	if (bannerView != null) {		
		bannerView.Hide();
		bannerView.Destroy();
		// Clearing the field lets the next request build a new banner view.
		bannerView = null;
		adsLoaded=false;
	}	
	RepositionManager.ResetPos(); // установка точки сброса позиции
}
} // mToolsClass
