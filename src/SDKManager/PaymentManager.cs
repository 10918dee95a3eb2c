using UnityEngine;

namespace SDKManager
{
    /// <summary>
    /// Buys a recharge (a row of the recharge table) from the app store by the row's product id; the store's answer
    /// is logged.
    /// </summary>
    public class PaymentManager : Singleton<PaymentManager>
    {
        public delegate void PayCallBack(bool paid, uint payId);

        public void PayRecharge(uint id)
        {
            Recharge recharge;
            if (!GameSystem.Instance.VipPrivilegeConfig.recharges.TryGetValue(id, out recharge))
            {
                Debug.LogWarningFormat("Recharge {0} is not in the recharge table", id);
                return;
            }
            AppStore.Purchase(recharge.GetPid(), delegate(bool paid, string message)
            {
                Debug.LogFormat("Recharge {0} ({1}): {2}", id, recharge.name, message);
            });
        }
    }
}
