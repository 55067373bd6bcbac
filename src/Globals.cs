using UnityEngine;

/// <summary>
/// A CurrentID of 0 makes StartShow show nothing.
/// </summary>
public static class Globals {

public static int CurrentID; 		// текущий урок

//--------- Lock types ------------
public const int LOCK_NO = 0;
public const int LOCK_RATE = 1;
public const int LOCK_POLL = 3;
public const int LOCK_VIDEO = 4;
//---------
public static bool IsAppRated = false;

public static bool firstClick = true; // для загрузки банера после первого клика на ракурсе в боковом меню
}
