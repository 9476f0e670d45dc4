/*
 * Contract that maps an unsigned level to a float curve value.
 */
using UnityEngine;

public interface IBmCurve {
    float GetCurve(uint lv);
}
