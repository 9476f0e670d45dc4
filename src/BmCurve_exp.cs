/*
 * Power curve maxValue * (lv / maxLv)^curvature + initValue, with parameters copied once from a
 * BM_Info.data row; level 0 yields initValue.
 */
using UnityEngine;

public class BmCurve_exp : IBmCurve {
	float maxLv = 100;
	float maxValue = 100;
	float curvature = 1.5f;
	float initValue = 10f;

	public BmCurve_exp(int bm_idx) {
		maxLv = BM_Info.data[bm_idx, 0];
		maxValue = BM_Info.data[bm_idx, 1];
		curvature = BM_Info.data[bm_idx, 2];
		initValue = BM_Info.data[bm_idx, 3];
	}

	public float GetCurve(uint lv) {
		return maxValue * Mathf.Pow(lv / maxLv, curvature) + initValue;
	}
}
