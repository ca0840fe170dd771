/*
 * Holds only a static flag, chartOpened, shared by all code.
 */
using UnityEngine;

public class ChartManager : MonoBehaviour {
	public static bool chartOpened;
}
