/*
 * Builds the exit-game request sent when a match ends. AssemblyExitGameReq fills session, room,
 * match type and team scores, and adds one entry with statistics for each player. It then attaches
 * at most one mode-specific section built by the other three methods: a career result, a
 * special-training goal count or a one-on-one guide result. The career builder lists per-role
 * statistics for the main side only when that side won, along with the opposing side's scoring
 * tallies.
 */
using System;
using UnityEngine;
using telnorix.proto.msg;


public static class ResultHelper
{
    public static ExitGameReq AssemblyExitGameReq(string acc_id, GameMatch match)
    {
        ExitGameReq req = new ExitGameReq();
        // Local time with month and day written without leading zeros and a 24-hour clock.
        req.client_time = System.DateTime.Now.ToString("yyyy-M-d HH:mm:ss");
        req.acc_id = acc_id;

        req.session_id = match.m_config.session_id;
        req.room_id = match.m_config.room_id;
        req.match_type = match.m_config.matchType;
        req.league_type = match.m_config.leagueType;

        req.team_data = new TeamMatchData();
        req.team_data.away_score = (uint)match.m_awayScore;
        req.team_data.home_score = (uint)match.m_homeScore;

        PlayerMatchData member_data;
        foreach (Player player in match.playerMgr)
        {
            member_data = new PlayerMatchData();
            member_data.acc_id = player.m_roleInfo.acc_id;
            // NPC entries use the role index as their id instead of an account id, and the exit
            // type is then looked up by that same id.
            if (player.isNPC)
            {
                member_data.acc_id = player.m_roleInfo.index.ToString();
            }
            member_data.exit_type = match.GetExitType(member_data.acc_id);
            member_data.role_data = player.mStatistics.AssemblyMatchRoleData();

            req.team_data.player_data.Add(member_data);
        }

        // The league type is tested first, so a career match never also gets a practice section;
        // only one of career, practice or practice_pve is set.
        if (match.m_config.leagueType == LeagueType.LT_CAREER)
        {
            req.career = AssemblyCareerReq(match);
        }
        else if (match.m_config.matchType == MatchType.MT_SPECALTRIN)
        {
            req.practice = AssemblySpecialTainReq(match);
        }
        else if (match.m_config.matchType == MatchType.MT_GAMEGUIDE1ON1)
        {
            req.practice_pve = AssemblyGuide1On1Req(match);
        }

        return req;
    }

    public static EndPractice AssemblySpecialTainReq(GameMatch match)
    {
        EndPractice req = new EndPractice();
        // Expects a GameMatch_Practise; for any other match the as cast yields null and reading
        // practise_behaviour throws NullReferenceException.
        req.goal_times = (match as GameMatch_Practise).practise_behaviour.num_complete;
        return req;
    }

    public static EndCareerReq AssemblyCareerReq(GameMatch match)
    {
        EndCareerReq req = new EndCareerReq();      
        // A null match gives an empty request with default scores.
        if (match != null)
        {
            req.score_home = (uint)match.m_homeScore;
            req.score_away = (uint)match.m_awayScore;           
            Team.Side eSide = Team.Side.eHome;
            if (eSide == Team.Side.eHome)
            {
                // Side code 1 marks the home side as the main role side; code 2 marks the away
                // side.
                req.main_role_side = 1;
                // Role data and opposing tallies are filled only when the main side has the higher
                // score; a draw or a loss sends just the scores and the side.
                if (match.m_homeScore > match.m_awayScore)
                {
					for(int i=0; i<match.m_homeTeam.GetMemberCount() ; ++i)
                    {
						RoleMatchData roledata = new RoleMatchData ();
                        Player member = match.m_homeTeam.GetMember(i);
                        // A null member still adds a RoleMatchData with default fields, so
                        // role_data has one entry per member slot.
                        if (member!=null )
                        {
                            roledata.role_id = member.m_roleInfo.id;
                            roledata.score_near = member.mStatistics.near_score;
                            roledata.score_middle = member.mStatistics.mid_score;
                            roledata.score_far = member.mStatistics.far_score;
                            // score_total holds the whole team score, not the member's own points.
                            roledata.score_total = (uint)match.m_homeScore;
                            roledata.rebound = member.mStatistics.success_rebound_times;
                            roledata.block = member.mStatistics.success_block_times;
                            roledata.assist = member.mStatistics.secondary_attack;
                            roledata.steal = member.mStatistics.success_steal_times;
                            roledata.skill_use = member.mStatistics.skill;
                        }

						req.role_data.Add (roledata);
                    }

                    uint nearScore = 0, midScore = 0, farScore = 0;
                    for (int i = 0; i < match.m_awayTeam.GetMemberCount(); ++i)
                    {
                        Player member = match.m_awayTeam.GetMember(i);
                        if (member != null)
                        {
                            nearScore = nearScore + member.mStatistics.near_score;
                            midScore = midScore + member.mStatistics.mid_score;
                            farScore = farScore + member.mStatistics.far_score;
                        }
                    }

                    // Near and middle tallies are doubled and far tallies tripled; e.g. opponent
                    // tallies of 3 near, 1 middle and 2 far give 6, 2 and 6.
                    req.opposite_score_near = nearScore*2;
					req.opposite_score_middle = midScore*2;
					req.opposite_score_shoot_far = farScore*3;
                }
            }
            else
            {
                req.main_role_side = 2;
                if (match.m_awayScore > match.m_homeScore)
                {
					for(int i=0; i<match.m_awayTeam.GetMemberCount() ; ++i)
                    {
						RoleMatchData roledata = new RoleMatchData ();
                        Player member = match.m_awayTeam.GetMember(i);
                        if (member!=null)
                        {
                            roledata.role_id = member.m_roleInfo.id;
                            roledata.score_near = member.mStatistics.near_score;
                            roledata.score_middle = member.mStatistics.mid_score;
                            roledata.score_far = member.mStatistics.far_score;
                            roledata.score_total = (uint)match.m_awayScore;
                            roledata.rebound = member.mStatistics.success_rebound_times;
                            roledata.block = member.mStatistics.success_block_times;
                            roledata.assist = member.mStatistics.secondary_attack;
                            roledata.steal = member.mStatistics.success_steal_times;
                            roledata.skill_use = member.mStatistics.skill;
                        }

						req.role_data.Add (roledata);
                    }

                    uint nearScore = 0, midScore = 0, farScore = 0;
                    for (int i = 0; i < match.m_homeTeam.GetMemberCount(); ++i)
                    {
                        Player member = match.m_homeTeam.GetMember(i);
                        if (member != null)
                        {
                            nearScore = nearScore + member.mStatistics.near_score;
                            midScore = midScore + member.mStatistics.mid_score;
                            farScore = farScore + member.mStatistics.far_score;
                        }
                    }

                    req.opposite_score_near = nearScore * 2;
                    req.opposite_score_middle = midScore * 2;
                    req.opposite_score_shoot_far = farScore * 3;
                }
            }
        }

        return req;
    }


    public static EndPracticePve AssemblyGuide1On1Req(GameMatch match)
    {
        EndPracticePve req = new EndPracticePve();
        // The main role side is fixed at 1 here whatever the scores are.
        req.main_role_side = 1;    
        req.score_home = (uint)match.m_homeScore;
        req.score_away = (uint)match.m_awayScore;

        return req;
    }
}
