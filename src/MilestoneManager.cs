/*
 * Stores the last reached stage milestone in StatMgr.milestones[0]. Once the player's stage passes
 * the next milestone, it records that milestone, saves, and shows a milestone message whose text
 * names the floor.
 */
using UnityEngine;


public class MilestoneManager : MonoBehaviour
{
    const uint STAGE_IDX = 0;
    string m_message; 

    uint milestone_stage {
        get { return GameManager.Instance.StatMgr.milestones[STAGE_IDX]; }
        set { GameManager.Instance.StatMgr.milestones[STAGE_IDX] = value; }
    }

    public string currentMsg { get { return m_message; } }

    public void ChkStage(){
        if (IsAimStage()) {
            m_message = GetAimStage()+"층 돌파!";
            // The message is built before the stored milestone changes, so the text and the new
            // stored value come from the same calculation.
            milestone_stage = GetAimStage();
            GameManager.Instance.StatMgr.Save();
            GameManager.Instance.ObjMgr.ShowMessage(PrefebList.MilestoneMsg);
        }
    }
    bool IsAimStage()
    {
        // Strictly greater: reaching the milestone stage exactly does not trigger it.
        if ( GameManager.Instance.StatMgr.stage > GetAimStage() ) return true;
        else return false;
    }

    /// <summary>
    /// Normally the next hundred above the stored milestone; if the stage is already past that, it
    /// is recalculated from the stage. Example: stored 100, stage 301 gives 300, remainder 1 is not
    /// above 1, so 300 is kept and 301 &gt; 300 triggers. Stage 350 gives 300 + 100 = 400, which is
    /// not yet passed.
    /// </summary>
    uint GetAimStage()
    {
        uint milestone = milestone_stage;
        uint nextMilestone = milestone + 100;

        uint nextStage = GameManager.Instance.StatMgr.stage;
        if ( nextStage > nextMilestone)
        {
            nextMilestone = nextStage - (nextStage % 100);
            if ( (nextStage % 100) > 1) nextMilestone += 100;
        }
        return nextMilestone;
    }
}
