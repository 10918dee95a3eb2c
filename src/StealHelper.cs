/// <summary>
/// Checks whether a skill can steal from the ball owner, based on where the stealer stands. A
/// stealer within 90 degrees of the owner's facing, boundary included, needs a nonzero eSteal_dist
/// value; a stealer behind the owner needs a nonzero eSteal_back_dist value. No ball or no owner
/// gives false.
/// </summary>
public class StealHelper {

    public static bool StealAngleFilter(UBasketball ball, Player stealer, SkillInstance skillInstnce) {
        if (ball == null) {
            return false;
        }

        Player ballOwner = ball.m_owner;
        if (ballOwner == null) {
            return false;
        }

        // 玩家在持球者的范围内
        var dirToEnemy = ballOwner.GetDirToOther(stealer);
        var dispOwnerToEnemy = IM.Vector3.Angle(dirToEnemy, ballOwner.forward);
        if (dispOwnerToEnemy <= IM.Number.Create(90)) {
            var param = Player.GetSkillSpecialAttribute(SkillSpecParam.eSteal_dist, skillInstnce);
            if (param.value != IM.Number.zero) {
                return true;
            }
        } else {
            var param = Player.GetSkillSpecialAttribute(SkillSpecParam.eSteal_back_dist, skillInstnce);
            if (param.value != IM.Number.zero) {
                return true;
            }
        }
        return false;
    }
}
