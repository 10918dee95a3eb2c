using System.Collections.Generic;
using GameServer;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The match's sounds and music: what the AudioManager's sources are given to play.
    public class SoundTests
    {
        // Every clip a source of the AudioManager was given, with the volume and mute it played at.
        class Heard
        {
            public readonly Dictionary<string, AudioSource> clips = new Dictionary<string, AudioSource>();
            public readonly Dictionary<string, float> volumes = new Dictionary<string, float>();
            public readonly Dictionary<string, bool> mutes = new Dictionary<string, bool>();

            public void Listen()
            {
                GameObject go = GameObject.Find("AudioManager");
                if (go == null)
                    return;
                foreach (AudioSource src in go.GetComponents<AudioSource>())
                {
                    if (src.clip == null || clips.ContainsKey(src.clip.name + src.GetInstanceID()))
                        continue;
                    clips[src.clip.name + src.GetInstanceID()] = src;
                    volumes[src.clip.name] = src.volume;
                    mutes[src.clip.name] = src.mute;
                }
            }
        }

        [Fact]
        public void MatchSoundsAndMusicPlayAtTheSettingsVolumesAndMutingSilencesThem()
        {
            Heard heard = new Heard();
            Server server = ViewTests.StartMatch("listener1", heard.Listen);
            try
            {
                GameMatch match = GameSystem.Instance.mClient.mCurMatch;
                MatchTests.WaitFor(() => { heard.Listen(); return match.m_stateMachine.m_curState.m_eState == MatchState.State.eOver; }, 20000);
                // A goal, the whistle of the begin, the last seconds and the court's music, each on its
                // channel at the volume of the settings.
                Assert.Equal(0.8f, heard.volumes["net_swish"]);
                Assert.Equal(0.8f, heard.volumes["whistle_start"]);
                Assert.Equal(1f, heard.volumes["count_1"]);
                string music = match.sceneInfo.bgSound.trackSrc.Find(t => heard.volumes.ContainsKey(t.Substring(t.LastIndexOf('/') + 1)));
                Assert.Equal(0.6f, heard.volumes[music.Substring(music.LastIndexOf('/') + 1)], 3);
                Assert.False(heard.mutes["net_swish"]);

                // Muted by the player's sound settings, the sounds that follow are silent.
                LuaScriptMgr.Instance.DoString("AudioSettings = { musicMute = true, soundMute = true }");
                AudioManager.Instance.UpdateByAudioSettings();
                MatchTests.WaitFor(() => { heard.Listen(); return heard.mutes.ContainsKey("game_over"); }, 300);
                Assert.True(heard.mutes["game_over"]);
            }
            finally
            {
                MatchTests.LogOut(server);
                LuaScriptMgr.Instance.DoString("AudioSettings = { musicMute = false, soundMute = false }");
                AudioManager.Instance.UpdateByAudioSettings();
            }
        }

        [Fact]
        public void MusicPlaysItsTracksInTurnEachAfterThePauseOfTheOneBefore()
        {
            Engine.Start();
            // Nothing plays while a scene loads, as after the test before that returned to the login.
            MatchTests.WaitFor(() => SceneManager.Instance.CurrentSceneState != LoadSceneState.Loading, 300);
            AudioManager audio = AudioManager.Instance;
            BGMPlayer music = new BGMPlayer(BGMPlayer.PlaySequence.eNormal);
            music.m_tracks.Add(new BGMPlayer.Track { name = "Bg/First", interval = 1f });
            music.m_tracks.Add(new BGMPlayer.Track { name = "Bg/Second", interval = 1f });
            audio.m_bgmPlayer = music;
            music.Play(BGMPlayer.PlaySequence.eNormal);
            try
            {
                Assert.Contains(audio.m_BgmChannel.sources, s => s.clip != null && s.clip.name == "First");
                UnityPlayer.RunFrames(15);
                Assert.DoesNotContain(audio.m_BgmChannel.sources, s => s.clip != null && s.clip.name == "Second");
                // Looked for each frame: the manager drops idle sources every three seconds.
                MatchTests.WaitFor(() => audio.m_BgmChannel.sources.Exists(s => s.clip != null && s.clip.name == "Second"), 30);
            }
            finally
            {
                music.Stop();
                audio.m_bgmPlayer = null;
            }
        }
    }
}
