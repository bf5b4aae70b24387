/// <summary>
/// Builds one hero's behavior tree: a root AIBTSelectNode named Root whose children, in AddChild
/// order, pair preconditions such as BTP_Dead, BTP_ChackGoHome, BTP_EnemyHeroDominant and
/// BTP_HasAutoTarget with AI action nodes, and end with an ungated AIStartPatrolMoveForward. Nested
/// AIBTSelectNodes group several actions under one shared precondition. Every node receives its own
/// freshly built precondition object, even where the type repeats. The only data taken from entity
/// is the spell ID in skill slots 1 to 3.
/// </summary>
public static class AI_Hero_AI
{
    public static AIBTSelectNode BuildAIBTree(GameUnit entity)
    {
        // Root is built with a null precondition, so every gate in the tree belongs to its
        // children.
        AIBTSelectNode aIBTSelectNode = new AIBTSelectNode(null);
        aIBTSelectNode.Name = "Root";
        {
            // First child of the root: AIDead under BTP_Dead, added before every other branch.
            BTP_Dead precondition = new BTP_Dead();
            AIDead child = new AIDead(precondition);
            child.Name = "Dead";
            aIBTSelectNode.AddChild(child);
        }
        {
            // AIBT_IfElse carries two conditions: BTP_ChackGoHome as its own precondition, and
            // BTP_NearHome set separately through SetIfEsleCondition.
            BTP_ChackGoHome bTP_ChackGoHome = new BTP_ChackGoHome();
            AIBT_IfElse aIBT_IfElse = new AIBT_IfElse(bTP_ChackGoHome);
            aIBT_IfElse.Name = "GoHome1";
            BTP_NearHome condition = new BTP_NearHome();
            aIBT_IfElse.SetIfEsleCondition(condition);
            // Both children take null preconditions, which leaves the choice between them to the
            // IfElse node's conditions. AIWaitHPRecover is added before AIGoHome.
            AIWaitHPRecover child2 = new AIWaitHPRecover(null);
            child2.Name = "WaitHPRecover";
            aIBT_IfElse.AddChild(child2);
            AIGoHome aIGoHome = new AIGoHome(null);
            aIGoHome.Name = "GoHome2";
            aIBT_IfElse.AddChild(aIGoHome);
            aIBTSelectNode.AddChild(aIBT_IfElse);
        }
        {
            // AILeaveBuilding runs under BTP_AIState_LeaveBuilding. It is a separate node from the
            // AIStartLeaveBuilding actions added in the next two branches.
            BTP_AIState_LeaveBuilding precondition2 = new BTP_AIState_LeaveBuilding();
            AILeaveBuilding child3 = new AILeaveBuilding(precondition2);
            child3.Name = "LeaveBuilding_1";
            aIBTSelectNode.AddChild(child3);
        }
        {
            // BTP_DmgedEnemyBuildingAttack gates this select node and is checked again, as a new
            // instance, on its AIStartLeaveBuilding child. The defense-spell child is added before
            // that child.
            BTP_DmgedEnemyBuildingAttack bTP_DmgedEnemyBuildingAttack = new BTP_DmgedEnemyBuildingAttack();
            AIBTSelectNode aIBTSelectNode2 = new AIBTSelectNode(bTP_DmgedEnemyBuildingAttack);
            aIBTSelectNode2.Name = "DmgedBuildingAttack_2";
            {
                BTP_HasDefenseSkill precondition3 = new BTP_HasDefenseSkill();
                AICastWillCastDefenseSpell child4 = new AICastWillCastDefenseSpell(precondition3);
                // The name HasDefenseSkill_7 recurs in the DefenseSpell_6 branch, so Name does not
                // identify a node uniquely.
                child4.Name = "HasDefenseSkill_7";
                aIBTSelectNode2.AddChild(child4);
            }
            {
                BTP_DmgedEnemyBuildingAttack precondition4 = new BTP_DmgedEnemyBuildingAttack();
                AIStartLeaveBuilding child5 = new AIStartLeaveBuilding(precondition4);
                child5.Name = "NoFriendAtFront_3";
                aIBTSelectNode2.AddChild(child5);
            }
            aIBTSelectNode.AddChild(aIBTSelectNode2);
        }
        {
            // InBuildingRange_4 holds a single AIStartLeaveBuilding under
            // BTP_WillSufferBuildingAttack, beneath the outer BTP_InEnemyBuildingAttackRange gate.
            BTP_InEnemyBuildingAttackRange bTP_InEnemyBuildingAttackRange = new BTP_InEnemyBuildingAttackRange();
            AIBTSelectNode aIBTSelectNode3 = new AIBTSelectNode(bTP_InEnemyBuildingAttackRange);
            aIBTSelectNode3.Name = "InBuildingRange_4";
            {
                BTP_WillSufferBuildingAttack precondition5 = new BTP_WillSufferBuildingAttack();
                AIStartLeaveBuilding child6 = new AIStartLeaveBuilding(precondition5);
                child6.Name = "WillSufferBuildingAttack_5";
                aIBTSelectNode3.AddChild(child6);
            }
            aIBTSelectNode.AddChild(aIBTSelectNode3);
        }
        {
            // Uses the same AICastWillCastDefenseSpell and BTP_HasDefenseSkill pair as
            // DmgedBuildingAttack_2, now under BTP_DmgedHeroAttack, with fresh instances rather
            // than shared ones.
            BTP_DmgedHeroAttack bTP_DmgedHeroAttack = new BTP_DmgedHeroAttack();
            AIBTSelectNode aIBTSelectNode4 = new AIBTSelectNode(bTP_DmgedHeroAttack);
            aIBTSelectNode4.Name = "DefenseSpell_6";
            {
                BTP_HasDefenseSkill precondition6 = new BTP_HasDefenseSkill();
                AICastWillCastDefenseSpell child7 = new AICastWillCastDefenseSpell(precondition6);
                child7.Name = "HasDefenseSkill_7";
                aIBTSelectNode4.AddChild(child7);
            }
            aIBTSelectNode.AddChild(aIBTSelectNode4);
        }
        {
            // Although named DefenseSpell_7, this branch holds the recover pair:
            // AICastWillCastRecoverSpell under BTP_HasRecoverSkill, gated by BTP_HasAnemiaHero.
            BTP_HasAnemiaHero bTP_HasAnemiaHero = new BTP_HasAnemiaHero();
            AIBTSelectNode aIBTSelectNode5 = new AIBTSelectNode(bTP_HasAnemiaHero);
            aIBTSelectNode5.Name = "DefenseSpell_7";
            {
                BTP_HasRecoverSkill precondition7 = new BTP_HasRecoverSkill();
                AICastWillCastRecoverSpell child8 = new AICastWillCastRecoverSpell(precondition7);
                child8.Name = "HasRecoverSkill_8";
                aIBTSelectNode5.AddChild(child8);
            }
            aIBTSelectNode.AddChild(aIBTSelectNode5);
        }
        {
            // AIRetreatMove runs under BTP_AIState_RetreatMove. The AIStartRetreatMove nodes
            // elsewhere in the tree are separate action nodes.
            BTP_AIState_RetreatMove precondition8 = new BTP_AIState_RetreatMove();
            AIRetreatMove child9 = new AIRetreatMove(precondition8);
            child9.Name = "RetreatMove_9";
            aIBTSelectNode.AddChild(child9);
        }
        {
            // EnemyHeroDominant_10 holds three children in order: a BTP_TargetIsAeemia select node
            // with AIMoveToTarget under BTP_HasRADIATE_DMG, an AIStartRetreatMove under
            // BTP_NoFriendBuildingAttackRange, and a friend-building subtree.
            BTP_EnemyHeroDominant bTP_EnemyHeroDominant = new BTP_EnemyHeroDominant();
            AIBTSelectNode aIBTSelectNode6 = new AIBTSelectNode(bTP_EnemyHeroDominant);
            aIBTSelectNode6.Name = "EnemyHeroDominant_10";
            {
                BTP_TargetIsAeemia precondition9 = new BTP_TargetIsAeemia();
                AIBTSelectNode aIBTSelectNode7 = new AIBTSelectNode(precondition9);
                aIBTSelectNode7.Name = "TargetIsAeemia_11";
                {
                    BTP_HasRADIATE_DMG precondition10 = new BTP_HasRADIATE_DMG();
                    AIMoveToTarget child10 = new AIMoveToTarget(precondition10);
                    child10.Name = "HasRADIATE_DMG_12";
                    aIBTSelectNode7.AddChild(child10);
                }
                aIBTSelectNode6.AddChild(aIBTSelectNode7);
            }
            {
                BTP_NoFriendBuildingAttackRange precondition11 = new BTP_NoFriendBuildingAttackRange();
                AIStartRetreatMove child11 = new AIStartRetreatMove(precondition11);
                child11.Name = "NoFriendBuilding_13";
                aIBTSelectNode6.AddChild(child11);
            }
            {
                // Adds one more select level, NoEnemyInBuilding_15, so its two AIStartRetreatMove
                // children sit beneath BTP_EnemyHeroDominant, BTP_InFriendBuildingAttackRange and
                // BTP_NoEnemyInBuildingAttackRange before their own gates.
                BTP_InFriendBuildingAttackRange bTP_InFriendBuildingAttackRange = new BTP_InFriendBuildingAttackRange();
                AIBTSelectNode aIBTSelectNode8 = new AIBTSelectNode(bTP_InFriendBuildingAttackRange);
                aIBTSelectNode8.Name = "InFriendBuilding_14";
                {
                    BTP_NoEnemyInBuildingAttackRange bTP_NoEnemyInBuildingAttackRange = new BTP_NoEnemyInBuildingAttackRange();
                    AIBTSelectNode aIBTSelectNode9 = new AIBTSelectNode(bTP_NoEnemyInBuildingAttackRange);
                    aIBTSelectNode9.Name = "NoEnemyInBuilding_15";
                    {
                        // This BTP_DmgedHeroAttack is a new instance, distinct from the one gating
                        // DefenseSpell_6.
                        BTP_DmgedHeroAttack precondition12 = new BTP_DmgedHeroAttack();
                        AIStartRetreatMove child12 = new AIStartRetreatMove(precondition12);
                        child12.Name = "BTP_Dmged_16";
                        aIBTSelectNode9.AddChild(child12);
                    }
                    {
                        BTP_InHerosAttackRange precondition13 = new BTP_InHerosAttackRange();
                        AIStartRetreatMove child13 = new AIStartRetreatMove(precondition13);
                        child13.Name = "InHerosAttackRange_17";
                        aIBTSelectNode9.AddChild(child13);
                    }
                    aIBTSelectNode8.AddChild(aIBTSelectNode9);
                }
                aIBTSelectNode6.AddChild(aIBTSelectNode8);
            }
            aIBTSelectNode.AddChild(aIBTSelectNode6);
        }
        {
            // The chain HasEnemy_18, then NoAutoTarget_19, ends in AIStartRetreatMove under
            // BTP_Dmged. A second BTP_HasEnemy branch, HasEnemy_34, appears further down with
            // different children.
            BTP_HasEnemy bTP_HasEnemy = new BTP_HasEnemy();
            AIBTSelectNode aIBTSelectNode10 = new AIBTSelectNode(bTP_HasEnemy);
            aIBTSelectNode10.Name = "HasEnemy_18";
            {
                BTP_NoAutoTarget bTP_NoAutoTarget = new BTP_NoAutoTarget();
                AIBTSelectNode aIBTSelectNode11 = new AIBTSelectNode(bTP_NoAutoTarget);
                aIBTSelectNode11.Name = "NoAutoTarget_19";
                {
                    BTP_Dmged precondition14 = new BTP_Dmged();
                    AIStartRetreatMove child14 = new AIStartRetreatMove(precondition14);
                    child14.Name = "BTP_Dmged_20";
                    aIBTSelectNode11.AddChild(child14);
                }
                aIBTSelectNode10.AddChild(aIBTSelectNode11);
            }
            aIBTSelectNode.AddChild(aIBTSelectNode10);
        }
        {
            // NoAttackCanMove_23 holds a BTP_HasRADIATE_DMG select node with two AIMoveToTarget
            // children, followed by an AIStartRetreatMove under BTP_HasWudi.
            BTP_NoAttackCanMove precondition15 = new BTP_NoAttackCanMove();
            AIBTSelectNode aIBTSelectNode12 = new AIBTSelectNode(precondition15);
            aIBTSelectNode12.Name = "NoAttackCanMove_23";
            {
                BTP_HasRADIATE_DMG bTP_HasRADIATE_DMG = new BTP_HasRADIATE_DMG();
                AIBTSelectNode aIBTSelectNode13 = new AIBTSelectNode(bTP_HasRADIATE_DMG);
                aIBTSelectNode13.Name = "HasRADIATE_DMG_24";
                {
                    BTP_HasAutoTarget precondition16 = new BTP_HasAutoTarget();
                    AIMoveToTarget child15 = new AIMoveToTarget(precondition16);
                    child15.Name = "HasAutoTarget_25";
                    aIBTSelectNode13.AddChild(child15);
                }
                {
                    // This AIMoveToTarget differs from the previous one only in its gate,
                    // BTP_CheckTarget rather than BTP_HasAutoTarget.
                    BTP_CheckTarget precondition17 = new BTP_CheckTarget();
                    AIMoveToTarget child16 = new AIMoveToTarget(precondition17);
                    child16.Name = "HasAutoTarget_26";
                    aIBTSelectNode13.AddChild(child16);
                }
                aIBTSelectNode12.AddChild(aIBTSelectNode13);
            }
            {
                BTP_HasWudi precondition18 = new BTP_HasWudi();
                AIStartRetreatMove child17 = new AIStartRetreatMove(precondition18);
                // Reuses the name HasRADIATE_DMG_24 of its sibling select node, though this node
                // is an AIStartRetreatMove under BTP_HasWudi.
                child17.Name = "HasRADIATE_DMG_24";
                aIBTSelectNode12.AddChild(child17);
            }
            aIBTSelectNode.AddChild(aIBTSelectNode12);
        }
        {
            // Attack_31 is gated by BTP_HasAutoTarget. Inside it, AIBackMove under
            // BTP_EnterDangerRange is added before the Attack_32 subtree.
            BTP_HasAutoTarget bTP_HasAutoTarget = new BTP_HasAutoTarget();
            AIBTSelectNode aIBTSelectNode14 = new AIBTSelectNode(bTP_HasAutoTarget);
            aIBTSelectNode14.Name = "Attack_31";
            {
                BTP_EnterDangerRange precondition19 = new BTP_EnterDangerRange();
                AIBackMove child18 = new AIBackMove(precondition19);
                child18.Name = "EnterDangerRange";
                aIBTSelectNode14.AddChild(child18);
            }
            {
                // Attack_32, under BTP_NoSufferBuildingAttack, holds the hero spell branch
                // AttackHero_30, followed by AIBaseAttack.
                BTP_NoSufferBuildingAttack bTP_NoSufferBuildingAttack = new BTP_NoSufferBuildingAttack();
                AIBTSelectNode aIBTSelectNode15 = new AIBTSelectNode(bTP_NoSufferBuildingAttack);
                aIBTSelectNode15.Name = "Attack_32";
                {
                    BTP_TargetIsHero bTP_TargetIsHero = new BTP_TargetIsHero();
                    AIBTSelectNode aIBTSelectNode16 = new AIBTSelectNode(bTP_TargetIsHero);
                    aIBTSelectNode16.Name = "AttackHero_30";
                    // Slots 1, 2 and 3 are read while the tree is built, so GetSlot must return a
                    // slot with non-null Info for each. The int handed to AICastAttackSpell is the
                    // ID at build time.
                    SkillSlot slot = entity.GetSlot(1);
                    int speedID = slot.Info.ID;
                    // Each AICastAttackSpell gets its slot number and that slot's spell ID. The
                    // three are added in slot order 1, 2, 3 and all share the Name
                    // AICastAttackSpell.
                    AICastAttackSpell child19 = new AICastAttackSpell(1, speedID);
                    child19.Name = "AICastAttackSpell";
                    aIBTSelectNode16.AddChild(child19);
                    SkillSlot slot2 = entity.GetSlot(2);
                    int speedID2 = slot2.Info.ID;
                    AICastAttackSpell child20 = new AICastAttackSpell(2, speedID2);
                    child20.Name = "AICastAttackSpell";
                    aIBTSelectNode16.AddChild(child20);
                    SkillSlot slot3 = entity.GetSlot(3);
                    int speedID3 = slot3.Info.ID;
                    AICastAttackSpell child21 = new AICastAttackSpell(3, speedID3);
                    child21.Name = "AICastAttackSpell";
                    aIBTSelectNode16.AddChild(child21);
                    aIBTSelectNode15.AddChild(aIBTSelectNode16);
                }
                {
                    // AIBaseAttack is built with no precondition argument, so only the Attack_31
                    // and Attack_32 gates stand above it.
                    AIBaseAttack child22 = new AIBaseAttack();
                    child22.Name = "AIBaseAttack_33";
                    aIBTSelectNode15.AddChild(child22);
                }
                aIBTSelectNode14.AddChild(aIBTSelectNode15);
            }
            aIBTSelectNode.AddChild(aIBTSelectNode14);
        }
        {
            // Gated by BTP_HasAreaAura despite the name HasEnemy_36; its only child is
            // AIMoveToAura under BTP_IsNotFullHP.
            BTP_HasAreaAura bTP_HasAreaAura = new BTP_HasAreaAura();
            AIBTSelectNode aIBTSelectNode17 = new AIBTSelectNode(bTP_HasAreaAura);
            aIBTSelectNode17.Name = "HasEnemy_36";
            {
                BTP_IsNotFullHP precondition20 = new BTP_IsNotFullHP();
                AIMoveToAura child23 = new AIMoveToAura(precondition20);
                child23.Name = "HasEnemy_361";
                aIBTSelectNode17.AddChild(child23);
            }
            aIBTSelectNode.AddChild(aIBTSelectNode17);
        }
        {
            // AIRandomMove and the following AIMoveToPosition run under their BTP_AIState
            // preconditions. The AIStartRandomMove nodes below are separate actions.
            BTP_AIState_RandomMove precondition21 = new BTP_AIState_RandomMove();
            AIRandomMove child24 = new AIRandomMove(precondition21);
            child24.Name = "RandomMove_34";
            aIBTSelectNode.AddChild(child24);
        }
        {
            BTP_AIState_MoveToPosition precondition22 = new BTP_AIState_MoveToPosition();
            AIMoveToPosition child25 = new AIMoveToPosition(precondition22);
            child25.Name = "MoveToPosition_34";
            aIBTSelectNode.AddChild(child25);
        }
        {
            // HasEnemy_34 holds HasFriendSoldier with AIStartRetreatMove under
            // BTP_NoFriendAtFront. The same pair recurs near the end without the BTP_HasEnemy
            // gate.
            BTP_HasEnemy bTP_HasEnemy2 = new BTP_HasEnemy();
            AIBTSelectNode aIBTSelectNode18 = new AIBTSelectNode(bTP_HasEnemy2);
            aIBTSelectNode18.Name = "HasEnemy_34";
            {
                BTP_HasFriendSoldier bTP_HasFriendSoldier = new BTP_HasFriendSoldier();
                AIBTSelectNode aIBTSelectNode19 = new AIBTSelectNode(bTP_HasFriendSoldier);
                aIBTSelectNode19.Name = "HasEnemy_36";
                {
                    BTP_NoFriendAtFront precondition23 = new BTP_NoFriendAtFront();
                    AIStartRetreatMove child26 = new AIStartRetreatMove(precondition23);
                    child26.Name = "NoFriendAtFront_37";
                    aIBTSelectNode19.AddChild(child26);
                }
                aIBTSelectNode18.AddChild(aIBTSelectNode19);
            }
            aIBTSelectNode.AddChild(aIBTSelectNode18);
        }
        {
            // HasEnemyBuilding_38 holds HasFriendSoldier, which has two AIStartRandomMove children
            // gated by BTP_WillSufferBuildingAttack and BTP_NoEnemyOutBuilding, in that order.
            BTP_HasEnemyBuilding bTP_HasEnemyBuilding = new BTP_HasEnemyBuilding();
            AIBTSelectNode aIBTSelectNode20 = new AIBTSelectNode(bTP_HasEnemyBuilding);
            aIBTSelectNode20.Name = "HasEnemyBuilding_38";
            {
                BTP_HasFriendSoldier bTP_HasFriendSoldier2 = new BTP_HasFriendSoldier();
                AIBTSelectNode aIBTSelectNode21 = new AIBTSelectNode(bTP_HasFriendSoldier2);
                aIBTSelectNode21.Name = "HasEnemy_39";
                {
                    BTP_WillSufferBuildingAttack precondition24 = new BTP_WillSufferBuildingAttack();
                    AIStartRandomMove child27 = new AIStartRandomMove(precondition24);
                    child27.Name = "WillSufferBuildingAttack_40";
                    aIBTSelectNode21.AddChild(child27);
                }
                {
                    BTP_NoEnemyOutBuilding precondition25 = new BTP_NoEnemyOutBuilding();
                    AIStartRandomMove child28 = new AIStartRandomMove(precondition25);
                    child28.Name = "AIStartRandomMove";
                    aIBTSelectNode21.AddChild(child28);
                }
                aIBTSelectNode20.AddChild(aIBTSelectNode21);
            }
            aIBTSelectNode.AddChild(aIBTSelectNode20);
        }
        {
            // BTP_HasLineSoldier, then BTP_NoFriendSoldier, wrap an AIStartPatrolMoveForward built
            // with a null precondition.
            BTP_HasLineSoldier bTP_HasLineSoldier = new BTP_HasLineSoldier();
            AIBTSelectNode aIBTSelectNode22 = new AIBTSelectNode(bTP_HasLineSoldier);
            aIBTSelectNode22.Name = "BTP_HasLineSoldier_41";
            {
                BTP_NoFriendSoldier bTP_NoFriendSoldier = new BTP_NoFriendSoldier();
                AIBTSelectNode aIBTSelectNode23 = new AIBTSelectNode(bTP_NoFriendSoldier);
                aIBTSelectNode23.Name = "BTP_NoFriendSoldier_41";
                {
                    AIStartPatrolMoveForward child29 = new AIStartPatrolMoveForward(null);
                    child29.Name = "PatrolMoveForward";
                    aIBTSelectNode23.AddChild(child29);
                }
                aIBTSelectNode22.AddChild(aIBTSelectNode23);
            }
            aIBTSelectNode.AddChild(aIBTSelectNode22);
        }
        {
            // Under BTP_IsInFront, AIStartRandomMoveInBuilding (BTP_HasFriendBuilding) comes
            // before AIStartLongRetreatMove, whose BTP_NoFriendSoldier gate repeats the outer one
            // as a new instance.
            BTP_NoFriendSoldier bTP_NoFriendSoldier2 = new BTP_NoFriendSoldier();
            AIBTSelectNode aIBTSelectNode24 = new AIBTSelectNode(bTP_NoFriendSoldier2);
            aIBTSelectNode24.Name = "NOFriendSoldier_41";
            {
                BTP_IsInFront bTP_IsInFront = new BTP_IsInFront();
                AIBTSelectNode aIBTSelectNode25 = new AIBTSelectNode(bTP_IsInFront);
                aIBTSelectNode25.Name = "NOFriendSoldier_41";
                {
                    BTP_HasFriendBuilding precondition26 = new BTP_HasFriendBuilding();
                    AIStartRandomMoveInBuilding child30 = new AIStartRandomMoveInBuilding(precondition26);
                    child30.Name = "RetreatMove_42";
                    aIBTSelectNode25.AddChild(child30);
                }
                {
                    BTP_NoFriendSoldier precondition27 = new BTP_NoFriendSoldier();
                    AIStartLongRetreatMove child31 = new AIStartLongRetreatMove(precondition27);
                    child31.Name = "NOFriendSoldier_41";
                    aIBTSelectNode25.AddChild(child31);
                }
                aIBTSelectNode24.AddChild(aIBTSelectNode25);
            }
            aIBTSelectNode.AddChild(aIBTSelectNode24);
        }
        {
            // Named NOFriendSoldier_41 although gated by BTP_HasFriendSoldier; it holds
            // AIStartRetreatMove under BTP_NoFriendAtFront, as in HasEnemy_34.
            BTP_HasFriendSoldier bTP_HasFriendSoldier3 = new BTP_HasFriendSoldier();
            AIBTSelectNode aIBTSelectNode26 = new AIBTSelectNode(bTP_HasFriendSoldier3);
            aIBTSelectNode26.Name = "NOFriendSoldier_41";
            {
                BTP_NoFriendAtFront precondition28 = new BTP_NoFriendAtFront();
                AIStartRetreatMove child32 = new AIStartRetreatMove(precondition28);
                child32.Name = "RetreatMove_42";
                aIBTSelectNode26.AddChild(child32);
            }
            aIBTSelectNode.AddChild(aIBTSelectNode26);
        }
        {
            // Last root child, and the only root child built with a null precondition, so it has
            // no gate of its own.
            AIStartPatrolMoveForward child33 = new AIStartPatrolMoveForward(null);
            child33.Name = "PatrolMoveForward";
            aIBTSelectNode.AddChild(child33);
        }
        return aIBTSelectNode;
    }
}
