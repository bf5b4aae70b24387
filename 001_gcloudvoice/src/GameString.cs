/*
 * Static table of ViFomatString texts for messages, labels, stat names and item bonuses. All are
 * Chinese except PLAY, CANCEL and Team. Many texts carry an & where the sentence needs a value, as
 * in FOMAT_FactionWin, which reads "Faction & wins". The fields are public, static and not
 * readonly, so any code can swap a text at run time. CellGame.OnCheckSync shows
 * FOMAT_GameDataNoSync, which reads "Game data error!".
 */
using UnityEngine;

public class GameString
{
    //断线字符串
	public static ViFomatString FOMAT_Disconnected = new ViFomatString ("您已经掉线了，请重新登录！");
	//邀请组队
    public static ViFomatString FOMAT_YaoQingTitle = new ViFomatString("邀请");
    /// <summary>
    /// Reads "&amp; invites you to join the game", with the &amp; where the inviter belongs;
    /// FOMAT_TiXing below reads "Reminder".
    /// </summary>
    public static ViFomatString FOMAT_YaoQingText = new ViFomatString("&邀请你加入游戏");
    public static ViFomatString FOMAT_TiXing = new ViFomatString("提醒");
	//道具页面加载
	public static ViFomatString FOMAT_ItemSale = new ViFomatString ("道具出售");
	/// <summary>
	/// Reads "Item use", paired with the "Item sale" label above.
	/// </summary>
	public static ViFomatString FOMAT_ItemUse = new ViFomatString ("道具使用");
	//公会
	public static ViFomatString FOMAT_TuiChuGongHui = new ViFomatString ("退出公会！");
	/// <summary>
	/// PLAY and CANCEL stay in English, unlike the guild text above, which reads "Leave the
	/// guild!".
	/// </summary>
	public static ViFomatString FOMAT_Play = new ViFomatString("PLAY");
    public static ViFomatString FOMAT_Cancel = new ViFomatString("CANCEL");
	//游戏数据同步
	public static ViFomatString FOMAT_GameDataNoSync = new ViFomatString ("游戏数据错误！");




    /// <summary>
    /// Team signals: "Attack!", "Defend!" and "Gather!".
    /// </summary>
    public static ViFomatString FOMAT_SignAttack = new ViFomatString("进攻！");
    public static ViFomatString FOMAT_SignDefense = new ViFomatString("防御！");
    public static ViFomatString FOMAT_SignMuster = new ViFomatString("集合！");

    /// <summary>
    /// Reads "You have no mail yet!"; the faction win text below puts the faction where the &amp;
    /// is.
    /// </summary>
    public static ViFomatString FOMAT_EmailEmpty = new ViFomatString("你还没有邮件！");
    public static ViFomatString FOMAT_FactionWin = new ViFomatString("阵营&获得胜利");

    /// <summary>
    /// Skill tooltip lines: "CD: &amp;" and "Mana cost: &amp;".
    /// </summary>
    public static ViFomatString FOMAT_SkillCD = new ViFomatString("CD：&");
    public static ViFomatString FOMAT_SkillSpend = new ViFomatString("魔法消耗：&");

    /// <summary>
    /// Bare time units for hour, minute and second, with no &amp;.
    /// </summary>
    public static ViFomatString FOMAT_TimeHour = new ViFomatString("时");
    public static ViFomatString FOMAT_TimeMinute = new ViFomatString("分");
    public static ViFomatString FOMAT_TimeSecond = new ViFomatString("秒");

    /// <summary>
    /// Hero stat labels with the value after the name. They cover physical and magic attack, max HP
    /// and MP, both defenses, attack speed, physical crit, move speed, HP and MP regen percent,
    /// both penetrations, both vampire rates and attack range.
    /// </summary>
    public static ViFomatString FOMAT_PhysicsAttack = new ViFomatString("物理攻击力&");
    public static ViFomatString FOMAT_MagicAttack = new ViFomatString("法术攻击力&");
    public static ViFomatString FOMAT_MaxHP = new ViFomatString("最大生命&");
    public static ViFomatString FOMAT_MaxMP = new ViFomatString("最大法力&");
    public static ViFomatString FOMAT_PhysicsDef = new ViFomatString("物理防御&");
    public static ViFomatString FOMAT_MagicDef = new ViFomatString("魔法防御&");
    public static ViFomatString FOMAT_PhysicsAttackSpeed = new ViFomatString("攻击速度&");
    public static ViFomatString FOMAT_PhysicsCritPerc = new ViFomatString("物理暴击&");
    public static ViFomatString FOMAT_MoveSpeed = new ViFomatString("移动速度&");
    public static ViFomatString FOMAT_HPRecoverPerc = new ViFomatString("血回复百分比&");
    public static ViFomatString FOMAT_MPRecoverPerc = new ViFomatString("魔法回复百分比&");
    public static ViFomatString FOMAT_PhysicsPenetrate = new ViFomatString("物理穿透&");
    public static ViFomatString FOMAT_MagicPenetrate = new ViFomatString("魔法穿透&");
    public static ViFomatString FOMAT_PhysicsVampire = new ViFomatString("物理吸血&");
    public static ViFomatString FOMAT_MagicVampire = new ViFomatString("法术吸血&");
    public static ViFomatString FOMAT_PhysicsAttackDist = new ViFomatString("攻击距离&");

    /// <summary>
    /// Flat item bonuses in the form "+&amp; name". They cover energy, max energy, energy regen,
    /// HP, MP, attack speed, attack, spell power, armor, magic resist, penetrations, magic crit,
    /// attack, probe and chase-flee ranges, body radius, exp, max exp, gold, revive time and regen
    /// values.
    /// </summary>
    public static ViFomatString Fomat_ItemEnergy = new ViFomatString("+&能量");
    public static ViFomatString Fomat_ItemMaxEnergy = new ViFomatString("+&最大能量");
    public static ViFomatString Fomat_ItemEnergyRecoverValue = new ViFomatString("+&能量回复数值");
    public static ViFomatString Fomat_ItemMaxHP2 = new ViFomatString("+&生命值");
    public static ViFomatString Fomat_ItemMaxMP2 = new ViFomatString("+&法力值");
    public static ViFomatString Fomat_ItemPhysicsAtkSpeed2 = new ViFomatString("+&攻击速度");
    public static ViFomatString Fomat_ItemPhysicsAtk2 = new ViFomatString("+&攻击力");
    public static ViFomatString Fomat_ItemMagicAtk2 = new ViFomatString("+&法术强度");
    public static ViFomatString Fomat_ItemPhysicsDef2 = new ViFomatString("+&护甲");
    public static ViFomatString Fomat_ItemMagicDef2 = new ViFomatString("+&魔法抗性");
    public static ViFomatString Fomat_ItemPhysicsPenetrate2 = new ViFomatString("+&护甲穿透");
    public static ViFomatString Fomat_ItemMagicPenetrate2 = new ViFomatString("+&法术穿透");
    public static ViFomatString Fomat_ItemMagicCritPerc = new ViFomatString("+&法术暴击");
    public static ViFomatString Fomat_ItemPhysicsAtkDist = new ViFomatString("+&攻击距离");
    public static ViFomatString Fomat_ItemPhysicsAtkProbeDist = new ViFomatString("+&攻击探测距离");
    public static ViFomatString Fomat_ItemPhysicsAtkChaseFleeDist = new ViFomatString("+&攻击追击逃离距离");
    public static ViFomatString Fomat_ItemBodyRadius = new ViFomatString("+&身体半径");
    public static ViFomatString Fomat_ItemExp = new ViFomatString("+&经验");
    public static ViFomatString Fomat_ItemMaxExp = new ViFomatString("+&最大经验");
    public static ViFomatString Fomat_ItemGold = new ViFomatString("+&金币");
    public static ViFomatString Fomat_ItemReviveTime = new ViFomatString("+&复活时间");
    public static ViFomatString Fomat_ItemHPRecoverValue = new ViFomatString("+&血回复值");
    public static ViFomatString Fomat_ItemMPRecoverValue = new ViFomatString("+&魔回复值");

    /// <summary>
    /// Reads "+&amp; extra damage to jungle monsters".
    /// </summary>
    public static ViFomatString Fomat_ItemMonsterExtraDmg = new ViFomatString("+&对野怪造成额外伤害");

    public static ViFomatString Fomat_ItemEnergyRecoverPerc = new ViFomatString("+&能量回复");    // 百分之多少
    public static ViFomatString Fomat_ItemMoveSpeed2 = new ViFomatString("+&移动速度");    // 百分之多少
    /// <summary>
    /// Percent bonuses in the form "+&amp;% name", with the percent sign written right after the
    /// &amp;.
    /// </summary>
    public static ViFomatString Fomat_ItemPhysicsAtkSpeedPerc = new ViFomatString("+&%攻击速度");
    public static ViFomatString Fomat_ItemPhysicsAtkPerc = new ViFomatString("+&%基础攻击力");
    public static ViFomatString Fomat_ItemMagicAtkPerc = new ViFomatString("+&%基础法术强度");
    public static ViFomatString Fomat_ItemPhysicsDefPerc = new ViFomatString("+&%物理防御");
    public static ViFomatString Fomat_ItemMagicDefPerc = new ViFomatString("+&%魔法防御");
    public static ViFomatString Fomat_ItemPhysicsPenetratePerc = new ViFomatString("+&%护甲穿透");
    public static ViFomatString Fomat_ItemMagicPenetratePerc = new ViFomatString("+&%法术穿透");
    /// <summary>
    /// This text and Fomat_ItemPhysicsCritProbability both read "+&amp;% crit chance", so players
    /// see the same words for either.
    /// </summary>
    public static ViFomatString Fomat_ItemPhysicsCritPerc = new ViFomatString("+&%暴击几率");
    public static ViFomatString Fomat_ItemPhysicsCritProbability = new ViFomatString("+&%暴击几率");
    public static ViFomatString Fomat_ItemPhysicsJookProbability = new ViFomatString("+&%物理闪避概率");
    public static ViFomatString Fomat_ItemPhysicsMissProbability = new ViFomatString("+&%物理失误概率");
    /// <summary>
    /// Physical damage bonus text: "(when attacking)" here and "(when taking damage)" on the next
    /// line; the magic pair below follows the same split.
    /// </summary>
    public static ViFomatString Fomat_ItemPhysicsDmgPerc = new ViFomatString("+&%物理伤害加成(攻击时)");
    public static ViFomatString Fomat_ItemPhysicsDmgedPerc = new ViFomatString("+&%物理伤害加成(受伤时)");
    public static ViFomatString Fomat_ItemMagicCritProbability = new ViFomatString("+&%法术暴击概率");
    public static ViFomatString Fomat_ItemMagicJookProbability = new ViFomatString("+&%法术闪避概率");
    public static ViFomatString Fomat_ItemMagicMissProbability = new ViFomatString("+&%法术失误概率");
    public static ViFomatString Fomat_ItemMagicDmgPerc = new ViFomatString("+&%法术伤害加成(攻击时)");
    public static ViFomatString Fomat_ItemMagicDmgedPerc = new ViFomatString("+&%法术伤害加成(受伤时)");

    /// <summary>
    /// Reads "+&amp;% life steal"; the next three are magic vampire and base HP and MP regen.
    /// </summary>
    public static ViFomatString Fomat_ItemPhysicsVampire = new ViFomatString("+&%生命偷取");
    public static ViFomatString Fomat_ItemMagicVampire = new ViFomatString("+&%法术吸血");
    public static ViFomatString Fomat_ItemHPRecoverPerc = new ViFomatString("+&%基础生命回复");
    public static ViFomatString Fomat_ItemMPRecoverPerc = new ViFomatString("+&%基础法力回复");

    /// <summary>
    /// Short notices: "Not enough mana!", "Replay saved!", "Buy", "Owned", "Not owned", "Fragment
    /// exchange", "Hero needed first", and the shop tags "New", "Discount" and "Limited-time
    /// discount".
    /// </summary>
    public static ViFomatString FOMAT_MagicNotEnough = new ViFomatString("魔法不足！");
    public static ViFomatString FOMAT_SaveVedioSuccess = new ViFomatString("保存录像成功！");
    public static ViFomatString FOMAT_BuyItem = new ViFomatString("购买");
    public static ViFomatString FOMAT_AlreadyHasItem = new ViFomatString("已拥有");
    public static ViFomatString FOMAT_HasNotItem = new ViFomatString("未拥有");
    public static ViFomatString FOMAT_FragmentExchange = new ViFomatString("碎片兑换");
    public static ViFomatString FOMAT_NeedFirstGetHero = new ViFomatString("需要先获得英雄");
    public static ViFomatString FOMAT_ItemNEW_PRODUCT = new ViFomatString("新品");
    public static ViFomatString FOMAT_ItemDISCOUNT = new ViFomatString("折扣");
    public static ViFomatString FOMAT_ItemSPECIAL_DISCOUNT = new ViFomatString("限时折扣");

    /// <summary>
    /// Currencies gold, diamonds and coupons, then "Not acquired", "Points earned: &amp;", and the
    /// friend states online, offline and in battle.
    /// </summary>
    public static ViFomatString FOMAT_JinBi = new ViFomatString("金币");
    public static ViFomatString FOMAT_ZuanShi = new ViFomatString("钻石");
    public static ViFomatString FOMAT_DianQuan = new ViFomatString("点券");
    public static ViFomatString FOMAT_NotAcquire = new ViFomatString("未获得");
    public static ViFomatString FOMAT_RewardSocore = new ViFomatString("获得积分：&");
    public static ViFomatString FOMAT_FriendOnLine = new ViFomatString("在线");
    public static ViFomatString FOMAT_FriendOffLine = new ViFomatString("离线");
    public static ViFomatString FOMAT_FriendFight = new ViFomatString("正在战斗");
    /// <summary>
    /// Team is in English.
    /// </summary>
    public static ViFomatString FOMAT_Team = new ViFomatString ("Team");
	/// <summary>
	/// Reads "&amp; seconds left to choose a hero skin; click again to enter the game directly".
	/// </summary>
	public static ViFomatString FOMAT_SelctSkin = new ViFomatString("剩余&秒选择英雄皮肤,再次点击直接进入游戏");
}
