/*
 * Contract for a levelable goal covering level up, completion, reward, progress values and
 * progress text.
 */
using UnityEngine;

public interface IAimable {
	void LevelUp();
	bool IsComplete();
	uint GetReward();
	uint GetLevelMax();

	float GetCondition();
	float GetProcess();
	string GetProcessStr();
}
