/*
 * Serializes a MatchDetailData holding two players with protobuf-net, reads it back through a
 * memory stream and compares it field by field. Nested lists, enums and a 64-bit id must all come
 * back unchanged.
 */
using System;
using System.Linq;
using ProtoBuf;
using telnorix.proto.msg;
using Xunit;

namespace Game.Tests
{
    public class ProtoTests
    {
        /// <summary>
        /// Serializes into a memory stream, rewinds it to position 0 and deserializes a new T;
        /// without the rewind, reading would start at the end of the stream.
        /// </summary>
        static T RoundTrip<T>(T msg)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                Serializer.Serialize(ms, msg);
                ms.Position = 0;
                return Serializer.Deserialize<T>(ms);
            }
        }

        [Fact]
        public void MatchDetailDataReadsBackFieldForField()
        {
            var data = new MatchDetailData();
            data.session_id = "s1";
            data.room_id = "r7";
            data.league_type = LeagueType.LT_QUALIFYING;
            data.match_type = MatchType.MT_REBOUND_STORM;
            data.scene_id = 3;
            data.update_interval = 100;
            data.isPvP = 1;
            // The relay id is larger than 32 bits, so a value cut to 32 bits would fail the
            // equality check.
            data.relay_id = 0x500000001UL;
            // For i = 0 and 1 the players get acc_id "100" and "101", is_home_field 1 and 0, pos 0
            // and 1, role ids 20 and 21, and goods ids 300 and 301.
            for (uint i = 0; i < 2; ++i)
            {
                var player = new PlayerData();
                player.acc_id = "10" + i;
                player.is_home_field = 1 - i;
                player.pos = i;
                var role = new RoleInfo();
                role.id = 20 + i;
                role.acc_id = player.acc_id;
                role.fashion_slot_info.Add(new FashionSlotProto { goods_id = 300 + i });
                player.roles.Add(role);
                data.role_players.Add(player);
            }

            var back = RoundTrip(data);

            Assert.Equal("s1", back.session_id);
            Assert.Equal("r7", back.room_id);
            Assert.Equal(LeagueType.LT_QUALIFYING, back.league_type);
            Assert.Equal(MatchType.MT_REBOUND_STORM, back.match_type);
            Assert.Equal(3u, back.scene_id);
            Assert.Equal(100u, back.update_interval);
            Assert.Equal(1u, back.isPvP);
            Assert.Equal(0x500000001UL, back.relay_id);
            Assert.Equal(2, back.role_players.Count);
            for (int i = 0; i < 2; ++i)
            {
                PlayerData player = back.role_players[i];
                Assert.Equal("10" + i, player.acc_id);
                // The expected values are cast to uint, because the fields are unsigned and
                // Assert.Equal needs both sides to have the same type.
                Assert.Equal((uint)(1 - i), player.is_home_field);
                Assert.Equal((uint)i, player.pos);
                // Single() fails unless exactly one role came back, so duplicated or lost list
                // entries are caught.
                Assert.Equal((uint)(20 + i), player.roles.Single().id);
                Assert.Equal(player.acc_id, player.roles[0].acc_id);
                Assert.Equal((uint)(300 + i), player.roles[0].fashion_slot_info.Single().goods_id);
            }
        }
    }
}
