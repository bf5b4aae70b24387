/// <summary>
/// Reward calculation contract: each method returns an int amount of gold or experience, a
/// percentage or a radius, computed from the counts and amounts passed in.
/// </summary>
public interface RewardStrategy
{
    int GetWholeGoldReward(int gold, int count, int continueKill);
    int GetWholeExpReward();
    int GetPartGoldReward(int gold, int partPerc, int count);
    int GetPartExpReward(int exp, int partPerc, int count);
    int GetKillerGoldReward(int gold, int levelSpace);
    int GetKillerExpReward(int exp);
    int GetPartGoldPerc(int count);
    int GetPartExpPerc(int count);
    int GetPartGoldRadius();
    int GetPartExpRadius();
}
