/*
 * Builds a ready-to-run match from match detail data and picks the matching view for an existing
 * match. CreateMatch makes a tracer and a seeded random generator, folds them into the match
 * config, and uses the match type to choose a concrete match class. It then merges account players
 * with NPCs (supplied, or drawn from the game mode's NPC tables) into one list. Each role in that
 * list becomes a Player on the home or away team and is subscribed to the match's state machine.
 * The match must exist before the players are merged, because NPC draws use its random generator,
 * and players are initialized only after both teams sort their members.
 */
using System.Collections.Generic;
using System;
using telnorix.proto.config;
using telnorix.proto.msg;
using UnityEngine;

public class GameMatchContext
{
    public int m_backToBackWinnerIndex;
    public int m_boxoutWinnerId;
}

public class GameMatchFactory : Singleton<GameMatchFactory>
{
    /// <summary>
    /// Returns null, with no players created, for an unknown match type or for a practice match
    /// whose practise object is null. Otherwise it returns the match with all players built and
    /// initialized.
    /// </summary>
    public GameMatch CreateMatch(MatchDetailData matchData)
    {
        MatchTracer tracer = new MatchTracer();
        // Tracing is on only when enable_trace is exactly 1; any other value leaves it off.
        tracer.enabled = matchData.enable_trace == 1;

        IM.Random random = new IM.Random((int)matchData.random_seed);
        random.tracer = tracer;
        // The seed is logged before any value is drawn, so a trace opens with the seed that
        // produced every later draw.
        tracer.Log(TraceType.RandomSeed, random.seed);

        // The config is built before the type switch so that every match subclass receives the
        // same random generator and tracer through it.
        GameMatch.Config config = AssemblyMatchConfig(matchData, random, tracer);



            MatchType matchType = matchData.match_type;
        LeagueType leagueType = matchData.league_type;
        GameMatch gameMatch = null;

        switch (matchType)
        {
            case MatchType.MT_NORMAL:
            case MatchType.MT_1V1PLUS:
                gameMatch = new GameMatch_Normal(config);
                break;
            case MatchType.MT_BLOCK_STORM:
                gameMatch = new GameMatch_BlockStorm(config);
                break;
            case MatchType.MT_REBOUND_STORM:
                gameMatch = new GameMatch_ReboundStorm(config);
                break;
            case MatchType.MT_MASSBALL:
                gameMatch = new GameMatch_MassBall(config);
                break;
            case MatchType.MT_GRABZONE:
                gameMatch = new GameMatch_GrabZone(config);
                break;
            case MatchType.MT_GRABPOINT:
                gameMatch = new GameMatch_GrabPoint(config);
                break;
            case MatchType.MT_BULLFIGHT:
                gameMatch = new GameMatch_BullFight(config);
                break;
            case MatchType.MT_NEWPLAYER:
            case MatchType.MT_SPECALTRIN:
            case MatchType.MT_SKILLGUIDE:
                gameMatch = new GameMatch_Practise(config);
                // Returns before any player is assembled, so a practice match with a null practise
                // is dropped as a whole.
                if (((GameMatch_Practise)gameMatch).practise == null)
                {
                    return null;
                }
                break;
            case MatchType.MT_GAMEGUIDE1ON1:
                gameMatch = new GameMatch_Guide1ON1(config);
                break;
            case MatchType.MT_FREEPRACTICE:
                gameMatch = new GameMatch_FreePractice(config);
                break;

            // Unlike the view factory, an unknown type ends here with null instead of returning a
            // partly set-up match.
            default:
                Debug.LogErrorFormat("没有对应MatchType:{0}的GameMatch类", matchData.match_type.ToString());
                return null;
        }

        //整合玩家到选手列表
        List<PlayerData> rolePlayers = AssemblyPlayerData(matchData, gameMatch);
        // Runs only after the concrete match exists, because NPC selection in AssemblyPlayerData
        // draws from gameMatch.m_random.
        CreateAllPlayers(rolePlayers, gameMatch);
        return gameMatch;
    }

    /// <summary>
    /// Uses the same type grouping as CreateMatch, except that MT_FREEPRACTICE maps to
    /// MatchView_FreePractise. An unknown type logs an error and falls through to return null.
    /// </summary>
    public MatchView CreateMatchView(GameMatch match)
    {
        MatchType matchType = match.m_config.matchType;
        LeagueType leagueType = match.m_config.leagueType;
        MatchView view = null;

        switch (matchType)
        {
            case MatchType.MT_NORMAL:
            case MatchType.MT_1V1PLUS:
                view = new MatchView(match);
                break;
            case MatchType.MT_BLOCK_STORM:
                view = new MatchView_BlockStorm(match);
                break;
            case MatchType.MT_REBOUND_STORM:
                view = new MatchView_ReboundStorm(match);
                break;
            case MatchType.MT_MASSBALL:
                view = new MatchView_MassBall(match);
                break;
            case MatchType.MT_GRABZONE:
                view = new MatchView_GrabZone(match);
                break;
            case MatchType.MT_GRABPOINT:
                view = new MatchView_GrabPoint(match);
                break;
            case MatchType.MT_BULLFIGHT:
                view = new MatchView_BullFight(match);
                break;
            case MatchType.MT_FREEPRACTICE:
                view = new MatchView_FreePractise(match);
                break;
            case MatchType.MT_NEWPLAYER:
            case MatchType.MT_SPECALTRIN:
            case MatchType.MT_SKILLGUIDE:
                view = new MatchView_Practise(match);
                break;
            case MatchType.MT_GAMEGUIDE1ON1:
                view = new MatchView_Guide1On1(match);
                break;
            default:
                Debug.LogErrorFormat("没有对应MatchType:{0}的MatchView类", matchType.ToString());
                break;
        }
        
        return view;
    }

    /// <summary>
    /// Returns the account players in their given order, followed by one PlayerData per NPC. The
    /// input lists are copied into new lists, so adding NPCs does not add to matchdata.npc_players.
    /// </summary>
    List<PlayerData> AssemblyPlayerData(MatchDetailData matchdata, GameMatch gameMatch)
    {
		List<NpcPlayerData> npcPlayers = new List<NpcPlayerData>();
		npcPlayers.AddRange(matchdata.npc_players);
        List<PlayerData> rolePlayers = new List<PlayerData>();
        rolePlayers.AddRange(matchdata.role_players);
        //将NPC玩家数据也整合到PlayerData而进行生成
        if (npcPlayers.Count <= 0 && matchdata.game_mode_id > 0)
        {
            // NPCs are generated only when none were supplied and game_mode_id is positive. This
            // path needs at least one role player that has at least one role, because the first
            // role's position selects the mapped NPC.
            UInt32 roleID = rolePlayers[0].roles[0].id;
            var basedataConfig = MonoSingleton<ConfigManager>.Instance.GetConfig<BaseDataConfig>();
            RoleBaseData roleBaseData = basedataConfig.GetConfigData(roleID);

            if (matchdata.npc_players.Count > 0)
            {
                Debug.LogError("NPC的数据来源，只能来自一处，请检查逻辑的正确性");
            }

            GameMode gamemode = MonoSingleton<ConfigManager>.Instance.GetConfig<GameModeConfig>().GetGameMode(matchdata.game_mode_id);
            List<UInt32> npcList = new List<UInt32>();
            // The NPC mapped to the first role's position, if any, is chosen first, so the random
            // draws below cannot pick it again.
            if (gamemode.mappedNPC.ContainsKey((PositionType)roleBaseData.position))
            {
                npcList.Add(gamemode.mappedNPC[(PositionType)roleBaseData.position]);
            }
            //随机每个位置的NPC
            foreach (var item in gamemode.unmappedNPC)
            {
                // Each non-empty pool adds one NPC, and the draw repeats until it finds an id not
                // already chosen. For example, with pool {5, 7} where 7 is already taken, draws
                // continue until 5 comes up. Each pool therefore needs at least one id that has
                // not been picked yet.
                if (item != null && item.Count > 0)
                {
                    UInt32 npcID = 0;
                    do
                    {
                        // Draws come from the match's seeded generator, so the NPCs picked follow
                        // the seed rather than a separate random source.
                        int random = gameMatch.m_random.Range(0, item.Count);
                        npcID = item[random];
                    } while (npcList.Contains(npcID));
                    npcList.Add(npcID);
                }
            }

            for (int i = 0; i < npcList.Count; i++)
            {
                NpcPlayerData npcData = new NpcPlayerData();
                // Generated NPCs always join the away side, since CreateAccountPlayers treats only
                // is_home_field 1 as home.
                npcData.is_home_field = 0;

                NpcRoleInfo roleInfo = new NpcRoleInfo();
                roleInfo.npc_role_id = npcList[i];
                // Ids above 10000 take their name from the NPC config; 10000 and below use the
                // base role config. _GeneratePlayerData uses the same threshold.
                if (roleInfo.npc_role_id > 10000)
                {
                    npcData.npc_name = MonoSingleton<ConfigManager>.Instance.GetConfig<NPCDataConfig>().GetConfigData(roleInfo.npc_role_id).name;
                }
                else
                {
                    npcData.npc_name = MonoSingleton<ConfigManager>.Instance.GetConfig<BaseDataConfig>().GetConfigData(roleInfo.npc_role_id).name;
                }
                npcData.npc_roles.Add(roleInfo);
                npcPlayers.Add(npcData);
            }
        }
        if (npcPlayers.Count > 0)
        {
            //将NPC至于玩家之后
            for (int npcIndex = 0; npcIndex < npcPlayers.Count; npcIndex++)
            {
                //创建NPC的PlayerData
                PlayerData playerData = new PlayerData();
                playerData.acc_id = null;
                playerData.is_home_field = npcPlayers[npcIndex].is_home_field;
                playerData.name = npcPlayers[npcIndex].npc_name;
                // rolePlayers grows on each pass, so NPCs get consecutive positions after the
                // account players. With 2 account players, three NPCs get pos 2, 3 and 4.
                playerData.pos = (uint)rolePlayers.Count;
                foreach (NpcRoleInfo role in npcPlayers[npcIndex].npc_roles)
                {
                    RoleInfo roleinfo = new RoleInfo();
                    // The index comes from the NpcPlayerData's npc_id; the NPCs generated above
                    // never set it, so they keep its default.
                    roleinfo.index = npcPlayers[npcIndex].npc_id;
                    roleinfo.acc_id = null; // NPC的acc_id为null（因为string类型protobuf不支持推空）
                    roleinfo.id = role.npc_role_id;
                    playerData.roles.Add(roleinfo);
                }
                rolePlayers.Add(playerData);
            }
        }
        return rolePlayers;
    }

    /// <summary>
    /// Wraps Config.SetConfig so the random generator and tracer are stored in the config before
    /// any match class is constructed.
    /// </summary>
    GameMatch.Config AssemblyMatchConfig(MatchDetailData matchData, IM.Random random, MatchTracer tracer)
    {
        GameMatch.Config config = new GameMatch.Config();
        config.SetConfig(matchData, random, tracer);
        return config;
    }

    void CreateAllPlayers(List<PlayerData> rolePlayers, GameMatch gameMatch)
    {
        //排个序，先填入角色
        List<PlayerData> sortedPlayerList = new List<PlayerData>();
        sortedPlayerList.AddRange(rolePlayers);
        sortedPlayerList.Sort((data1, data2) =>
        {
            // The sign is negated so that is_home_field 1 sorts before 0, with ties broken by
            // ascending pos. For example, (away, pos 0), (home, pos 1), (home, pos 0) sorts to
            // home 0, home 1, away 0.
            int result = -data1.is_home_field.CompareTo(data2.is_home_field);
            if (result == 0)
            {
                result = data1.pos.CompareTo(data2.pos);
            }
            return result;
        });

        //生成玩家列表
        int index = 0;
        foreach (var playerData in sortedPlayerList)
        {
            // Only players with a valid acc_id fill _accIDList, in sorted order, so NPCs leave no
            // entries. The array must have room for every account player, because index is not
            // checked against its length.
            if (!GameUtils.CheckStringInvalid(playerData.acc_id))
            {
                //为account保存接头人的IDList
                gameMatch._accIDList[index++] = playerData.acc_id;
            }
        }
        // TryParse leaves 0 for a null or non-numeric id, so empty slots and unparseable ids both
        // appear as 0 in the trace.
        Int64[] accIdTrace = Array.ConvertAll(gameMatch._accIDList, (s) =>
         {
             Int64 accID = 0;
             Int64.TryParse(s, out accID);
             return accID;
         });
        gameMatch.tracer.Log(TraceType.AccIDSeq, accIdTrace);

        //利用已经排序过的玩家列表，跑创建选手
        for (int i = 0; i < sortedPlayerList.Count; i++)
        {
            // Players are created in sorted order, so the sequence logged from playerMgr just
            // below follows home-first, then position.
            CreateAccountPlayers(sortedPlayerList[i], gameMatch);
        }

        gameMatch.tracer.LogPlayerSeq(gameMatch.playerMgr.GetEnumerator());

        //排序队员列表
        gameMatch.m_homeTeam.SortMember();
        // Both teams are sorted before the loop below, so Init runs only after every player exists
        // and member order is final.
        gameMatch.m_awayTeam.SortMember();


        foreach (Player player in gameMatch.playerMgr)
        {
            player.Init();
        }
    }

    void CreateAccountPlayers(PlayerData playerData, GameMatch gameMatch)
    {
        foreach (var role in playerData.roles)
        {
            // Both branches only log. The actual difference is the isRolePlayer flag passed at the
            // _GeneratePlayerData call below.
            if (GameUtils.CheckStringInvalid(role.acc_id))
            {
                // role.acc_id为空时代表已经断线，使用NPC数据创建
                Debug.LogFormat("创建NPC");
            }
            else
            {
                // 创建role player
                Debug.LogFormat("创建RolePlayer");
            }
            GameMatch.Config.TeamMember member = new GameMatch.Config.TeamMember();
            // Only is_home_field 1 selects home; every other value selects away.
            member.team = playerData.is_home_field == 1 ? Team.Side.eHome : Team.Side.eAway;
            member.id = role.id.ToString();
            member.roleInfo = role;
            member.team_name = playerData.name;
            member.vip = playerData.vip;
            // A badge_book_id of 0 means no badge book. A nonzero id with no match in badge_info
            // leaves badgeBook unset.
            if (role.badge_book_id != 0)
            {
                foreach (BadgeBook bookdata in playerData.badge_info.badge_book)
                {
                    if (role.badge_book_id == bookdata.id)
                    {
                        member.badgeBook = bookdata;
                        break;
                    }
                }
            }


            // A role counts as a role player only when its acc_id is valid; a role with an invalid
            // acc_id is built like an NPC from config data.
            Player player = _GeneratePlayerData(member, gameMatch, !GameUtils.CheckStringInvalid(member.roleInfo.acc_id));
            player.accountInfo = playerData;
            player.Build();
            //如果注册了比赛的状态机，则同时注册到这个新加入的对象上。
            foreach (MatchState state in gameMatch.m_stateMachine)
            {
                if (state == null) continue;

                // The playing state is registered with -1 and every other non-null state with 0,
                // so a player added mid-match still receives state events.
                player.eventHandler.AddListener(state, state.m_eState == MatchState.State.ePlaying ? -1 : 0);
            }

        }
    }

    /// <summary>
    /// Attribute data comes from the role's own data only for role players with id below 10000;
    /// every other case reads NPC or base role config. If no attributes are found, an error is
    /// logged but the player is still created, keeping whatever m_attrData CreatePlayer set.
    /// </summary>
    Player _GeneratePlayerData(GameMatch.Config.TeamMember member, GameMatch gameMatch, bool isRolePlayer = false)
    {
        GameMatch.Config config = gameMatch.m_config;
        AttrData attributeData = null;
        UInt32 roleid = UInt32.Parse(member.id);
        if (isRolePlayer && member.roleInfo.id < 10000)
        {
            attributeData = AttrHelper.GetRoleAttrs(member.roleInfo, member.badgeBook);
        }
        else
        {

            //NPC确认属性数据
            if (roleid > 10000)
            {
                NPCConfig npcConfig = MonoSingleton<ConfigManager>.Instance.GetConfig<NPCDataConfig>().GetConfigData(roleid);
                if (npcConfig == null)
                {
                    Debug.LogErrorFormat("ID:{0}为的NPC不存在，请确定配置是否正确或者NPC ID是否正确", roleid);
                }
                else
                {
                    attributeData = MonoSingleton<ConfigManager>.Instance.GetConfig<NPCDataConfig>().GetNPCAttrData(roleid);
                    AttrHelper.CalcFightingCapacity(roleid, attributeData);
                }
            }
            else
            {
                // Base role NPCs get config attributes with level and quality fixed at 1.
                RoleBaseData roleConfig = MonoSingleton<ConfigManager>.Instance.GetConfig<BaseDataConfig>().GetConfigData(member.roleInfo.id);
                if (roleConfig != null)
                {
                    attributeData = new AttrData();
                    attributeData.attrs = roleConfig.attrs_symbol;
                    attributeData.bias = (uint)roleConfig.bias;
                    attributeData.level = 1;
                    attributeData.quality = 1;
                    attributeData.talent = (uint)roleConfig.talent;
                    attributeData.fightingCapacity = AttrHelper.CalcBaseFighting(member.roleInfo.id);
                }
            }
            if (attributeData == null)
            {
                Debug.LogErrorFormat("无法获取ID:{0}的属性值", member.roleInfo.id);
            }
        }

        // Any side other than eAway goes to the home team.
        Team team = member.team != Team.Side.eAway ? gameMatch.m_homeTeam : gameMatch.m_awayTeam;

        Player playerData = gameMatch.playerMgr.CreatePlayer(member.roleInfo, team);

        playerData.m_name = member.team_name;
        playerData.m_config = member;
        playerData.m_vip = member.vip;
        if (attributeData != null)
        {
            playerData.m_attrData = attributeData;
        }

        playerData.match = gameMatch;

        playerData.InitGoalShowInfo();

        //非玩家控制的角色才有AI
        if (playerData.isNPC)
        {
            // member.id is the role id as a string, so this parses back the same id used for
            // roleid.
            NPCConfig config2 = MonoSingleton<ConfigManager>.Instance.GetConfig<NPCDataConfig>().GetConfigData(UInt32.Parse(member.id));
            if (config2 != null)
            {
                playerData.AIID = config2.aiid;
            }
        }

        // When account names are hidden, the team name is replaced by the config name. The NPC
        // table is used only for NPCs with id above 10000; everyone else uses the base role table.
        if (!gameMatch.m_config.needShowAccountName)
        {
            if (playerData.isNPC && roleid > 10000)
            {
                playerData.m_name = MonoSingleton<ConfigManager>.Instance.GetConfig<NPCDataConfig>().GetConfigData(roleid).name;
            }
            else
            {
                playerData.m_name = MonoSingleton<ConfigManager>.Instance.GetConfig<BaseDataConfig>().GetConfigData(roleid).name;
            }
        }

        if (gameMatch.leagueType == LeagueType.LT_ROOM && playerData.isNPC)
        {
            PositionType npcPosition = roleid > 10000
                ? (PositionType)MonoSingleton<ConfigManager>.Instance.GetConfig<NPCDataConfig>().GetConfigData(roleid).position
                : (PositionType)MonoSingleton<ConfigManager>.Instance.GetConfig<BaseDataConfig>().GetConfigData(roleid).position;
            // Room NPC names use the text after the first underscore in the position enum name,
            // looked up as a const string and followed by the STR_NPC string. The enum name must
            // contain an underscore, or indexing [1] fails.
            string[] nameStrParams = npcPosition.ToString().Split('_');
            playerData.m_name = CommonFunction.GetConstString(nameStrParams[1]) + CommonFunction.GetConstString("STR_NPC");
        }

        return playerData;
    }
}
