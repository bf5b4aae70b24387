/*
 * Panel type for achievement level rewards; it adds nothing to UIBasePanel.
 */
using UnityEngine;

public class UIGoalLevelRewardPanel : UIBasePanel {
}
