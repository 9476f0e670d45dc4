using UnityEngine;

public class BmCurve_linear : IBmCurve {
	float curvature = 1f;
	float initValue = 100f;

	public BmCurve_linear(int bm_idx) {
		curvature = BM_Info.data[bm_idx, 2];
		initValue = BM_Info.data[bm_idx, 3];
	}

	public float GetCurve(uint lv) {
		// With -14 and 586, lv 0 gives 600, lv 1 gives 586 and lv 43 gives 0.
		float r = curvature * ((float)lv - 1) + initValue;
		return r <= 0 ? 0 : r;
	}
}
