/*
 * Formats a float amount as stacked units that step by powers of ten thousand, labeled A, B, C and
 * D, and shows the leftover as a grouped whole number. GetStr caps the output at three units.
 */
using UnityEngine;

public class CurrencyConverter {

    // Draw currency int as a string.
    public static string GetStr(float valueToConvert) {
        return GetCurrencyUnitWithLimit(valueToConvert, 3);
    }

    /// <summary>
    /// Each tier appends its floored quotient with its letter and a trailing space, then keeps the
    /// remainder. A tier whose quotient is zero is skipped and not counted. Example: 1234567 gives
    /// "123A " and leaves 4567, so the result is "123A 4,567".
    /// </summary>
    public static string GetCurrencyUnitWithLimit(float valueToConvert, int maxUnit) {
        string result = string.Empty;   // Result.
        int unit = 0;        // Current unit.

        if (valueToConvert >= 1e+16f && unit < maxUnit) {
            result += Mathf.Floor(valueToConvert / 1e+16f).ToString("f0") + "D ";
            valueToConvert -= Mathf.Floor(valueToConvert / 1e+16f) * 1e+16f;
            unit++;
        }

        if (valueToConvert >= 1e+12f && unit < maxUnit) {
            result += Mathf.Floor(valueToConvert / 1e+12f).ToString("f0") + "C ";
            valueToConvert -= Mathf.Floor(valueToConvert / 1e+12f) * 1e+12f;
            unit++;
        }

        if (valueToConvert >= 1e+08f && unit < maxUnit) {
            result += Mathf.Floor(valueToConvert / 1e+08f).ToString("f0") + "B ";
            valueToConvert -= Mathf.Floor(valueToConvert / 1e+08f) * 1e+08f;
            unit++;
        }

        if (valueToConvert >= 10000f && unit < maxUnit) {
            result += Mathf.Floor(valueToConvert / 10000f).ToString("f0") + "A ";
            valueToConvert -= Mathf.Floor(valueToConvert / 10000f) * 10000f;
            unit++;
        }

        // && binds before ||, so the remainder shows when units are left and it is positive, and
        // an input of 0 yields "0". An input of exactly 50000 gives "5A " with its trailing space.
        if (unit < maxUnit && valueToConvert > 0 || unit == 0 && valueToConvert == 0) {
            result += valueToConvert.ToString("#,##0");
        }

        return result;
    }
}
