/*
 * Saturating curve built from a data row: it gives initValue at level 0 and rises toward maxValue
 * + initValue as the level grows.
 */
using UnityEngine;

public class BmCurve_log : IBmCurve {
	float maxValue = 500;
	float curvature = 10000;
	float initValue = 1f;

	public BmCurve_log(int bm_idx) {
		maxValue = BM_Info.data[bm_idx, 1];
		curvature = BM_Info.data[bm_idx, 2];
		initValue = BM_Info.data[bm_idx, 3];
	}

	public float GetCurve(uint lv) {
		return -curvature / (lv + curvature / maxValue) + maxValue + initValue;
	}
}
