/*
 * Reports game analytics to the Umeng SDK: account sign-in, player level, tutorial steps, coupon
 * top-ups, and purchases of store goods, lottery draws and new players. Payment context is staged
 * on this singleton before the report call. SetRechargeChannel picks the pay source, SetTokenID
 * and SetMolRechargeProperty store the order and third-party amounts, and PayCoupons then reads
 * them. Lottery and new-player purchases use the same two-step pattern: GetSnatchStoreInfo or
 * GetNewRoleBuyInfo caches values from a Lua table into a dictionary, which StoreBuy or NewRoleBuy
 * reads later. Each purchase report ends by signing the profile off and back in with the current
 * account ID.
 */
using System;
using UnityEngine;
using msg = telnorix.proto.msg;
using Umeng;
using System.Collections.Generic;
using Lua;
using fogs.client;
using LuaInterface;

/// <summary>
/// Singleton component. Awake keeps it alive across scene loads, and the Unity pause and quit
/// callbacks forward the app lifecycle to Umeng Analytics.
/// </summary>
public class UmengManager : MonoSingleton<UmengManager>
{
    /// <summary>
    /// Currency codes that SetMolCurrencyType maps from the MOL currency string, matching each
    /// member name exactly.
    /// </summary>
    public enum CurrencyType
    {
        THB,//泰国
        USD,//美国
        MYR,//马来西亚
        SGD,//新加坡
        IDR,//印度尼西亚
        AUD,//澳大利亚
        PHP,//菲律宾
        VND,//越南
        BRL,//巴西
        TWD,//台湾
        NZD,//新西兰
        INR,//印度
        MMK,//缅甸
    }

    #region Data Param

    /// <summary>
    /// Set by SetRechargeChannel. It keeps the enum default until a known channel id arrives, and
    /// PayCoupons branches on whether it equals MOL.
    /// </summary>
    private GA.PaySource _paySourceStyle;
    /// <summary>
    /// Numeric order token parsed by SetTokenID. PayCoupons uses it as the key into the VIP
    /// recharge config.
    /// </summary>
    private UInt32 _tokenID;
    private double _coupons;
    private UInt32 _preCoupons;
    /// <summary>
    /// The three MOL fields below are written together only by SetMolRechargeProperty.
    /// </summary>
    private double _molCash;
    private double _molCoupons;
    private string _molCurrecyStyle;
    private CurrencyType _molCurrencyType;
    private string _molName;
    /// <summary>
    /// Treated as a cash amount in hundredths: SetTokenID divides it by 100 before reporting an
    /// event purchase.
    /// </summary>
    private UInt32 _timeLimitedRecharge;

    /// <summary>
    /// Holds the string keys "snatchName", "amount" and "price". GetSnatchStoreInfo fills it and
    /// StoreBuy parses it back into numbers.
    /// </summary>
    private Dictionary<string, string> snatchStoreInfo = new Dictionary<string, string>();

    /// <summary>
    /// Reused across calls. Each MOL report overwrites the same three keys and sends the whole
    /// dictionary as event attributes.
    /// </summary>
    private Dictionary<string,string> molRecharge = new Dictionary<string, string>();

    /// <summary>
    /// Holds "Role_Id" and "Flag", written by GetNewRoleBuyInfo and read by NewRoleBuy.
    /// </summary>
    private Dictionary<string, UInt32> luaTableInfo = new Dictionary<string, uint>();

    public GA.PaySource PaySourceStyle
    {
        get { return _paySourceStyle; }
        private set { _paySourceStyle = value; }
    }

    public UInt32 TokenID
    {
        get { return _tokenID; }
        set
        {
            _tokenID = value;
        }
    }

    public double Coupons
    {
        get { return _coupons; }
        set
        {
            _coupons = value;
        }
    }

    public UInt32 PreCoupons
    {
        get { return _preCoupons; }
        // The private setter ignores the assigned value and stores the player's DiamondBuy count
        // instead.
        private set { _preCoupons = Singleton<MainPlayer>.Instance.DiamondBuy; }
    }

    public double MolCash
    {
        get { return _molCash; }
        private set { _molCash = value; }
    }

    public double MolCoupons
    {
        get { return _molCoupons; }
        private set { _molCoupons = value; }
    }

    public string MolCurrecyStyle
    {
        get { return _molCurrecyStyle; }
        private set { _molCurrecyStyle = value; }
    }

    public CurrencyType MolCurrencyType
    {
        get { return _molCurrencyType; }
        private set { _molCurrencyType = value; }
    }

    public string MolName
    {
        get { return _molName; }
        set { _molName = value; }
    }
    public UInt32 TimeLimitedRecharge
    {
        get { return _timeLimitedRecharge; }
        set { _timeLimitedRecharge = value; }
    }

    #endregion

    public const string Umeng_AppKey_Android = "YOUR_UMENG_APPKEY_ANDROID";
    public const string Umeng_AppKey_Iphone = "";
    public const string Umeng_ChannelID_Android = "Android";
    public const string Umeng_ChannelID_Iphone = "APP Store";

    void Awake()
    {
        // Keeps this object across scene changes, so the staged payment state and the lifecycle
        // callbacks persist.
        DontDestroyOnLoad(gameObject);
    }

    public void init()
    {
        // Awake does not call this, so the SDK starts only when some caller invokes init.
        Umeng.Analytics.Start();
        Debug.Log("初始化友盟SDK成功！");
    }

    /// <summary>
    /// 开始记录账号信息
    /// </summary>
    /// <param name="userId"></param>
    public void StartRecordAccout(string userId)
    {
        // Purchase reports call this right after EndRecordAccount, which re-signs the profile
        // under the current account.
        Umeng.GA.ProfileSignIn(userId);
    }

    /// <summary>
    /// 结束帐户登录
    /// </summary>
    public void EndRecordAccount()
    {
        Umeng.GA.ProfileSignOff();
    }

    public void GetPlayerLevel(Int32 level)
    {
        Debug.LogFormat("友盟统计->当前等级:{0}", level);
        Umeng.GA.SetUserLevel(level);
    }

    #region MOL 充值统计
    /// <summary>
    /// 发送充值事件统计（点事件）
    /// </summary>
    /// <param name="eventName">当前环境下触发的事件标签</param>
    /// <param name="molRechargeInfo"></param>
    public void PropertyEvent(string eventName, Dictionary<string,string> molRechargeInfo)
    {
        // eventName becomes the Umeng event ID, and each dictionary entry becomes an attribute of
        // that event.
        Umeng.Analytics.Event(eventName, molRechargeInfo);
        Debug.Log("已发送MOL充值信息！");
    }

    #endregion

    #region 购买统计
    public void LogDeviceInfo()
    {
        string info = Analytics.GetDeviceInfo();
        Debug.Log("=====获取设备信息=====" + info);
    }

    /// <summary>
    /// 购买点券
    /// </summary>
    public void PayCoupons()
    {
        Debug.Log("开始点券充值统计！");
        // Stays 0 when the token is not in the config, and a zero cash value suppresses the Pay
        // report below.
        double cash = 0.0f;
        Recharge recharge;
        Dictionary<uint, Recharge> recharges = new Dictionary<uint, Recharge>();
        if(PaySourceStyle != GA.PaySource.MOL)
        {
            recharges = GameSystem.Instance.VipPrivilegeConfig.recharges;
            // The second format argument is the bool result of TryGetValue, not the coupon amount.
            Debug.LogFormat("本次购买的TokenID:{0}，购得的点券值：{1}", TokenID, recharges.TryGetValue(TokenID, out recharge));
            if (recharges.TryGetValue(TokenID, out recharge))
            {
                // The config value is divided by 100.0. For example, a recharge of 499 gives cash
                // 4.99.
                cash = recharge.recharge / 100.0;
                Debug.LogFormat("取得的recharge值：{0}，取得的cash值：{1}", recharge.recharge, cash);
            }
            else
            {
                Debug.LogFormat("不存在该配置或配置文件不包含：{0}字段！", TokenID);
            }
            if (cash != 0)
            {
                bool isSecondBuy = false; 
                // Treated as a doubled first purchase only when MolCoupons is positive and exactly
                // twice Coupons. For example, Coupons 100 with MolCoupons 200 reports 200 coupons;
                // otherwise Coupons is reported.
                if (MolCoupons > 0 && MolCoupons == 2 * Coupons)
                {
                    isSecondBuy = true;
                }

                Debug.LogFormat("开始发送点券购买统计！消费金额：{0}，支付类型：{1}，获得点券：{2}，是否为首次购买双倍：{3}", cash, PaySourceStyle, Coupons, isSecondBuy);
                if (isSecondBuy)
                {
                    Umeng.GA.Pay(cash, PaySourceStyle, MolCoupons);
                    Debug.LogFormat("购买首冲双倍点券成功，金额：{0}，消费现金：{1}", MolCoupons, cash);
                }
                else
                {
                    Umeng.GA.Pay(cash, PaySourceStyle, Coupons);
                    Debug.LogFormat("购买点券成功，金额：{0}，消费现金：{1}", Coupons, cash);
                }
            }
        }
        else
        {
            // MOL purchases are sent as a custom event instead of GA.Pay. The amounts are stored
            // as strings formatted with the current culture.
            molRecharge["MolCurrencyType"] = MolCurrecyStyle;
            molRecharge["CashNumber"] = MolCash.ToString();
            molRecharge["CouponsNumber"] = MolCoupons.ToString();
            Debug.LogFormat("MolCurrencyType:{0},CashNumber:{1},CouponsNumber:{2}", molRecharge["MolCurrencyType"],
                                                                                    molRecharge["CashNumber"],
                                                                                    molRecharge["CouponsNumber"]);
            // If MolCurrecyStyle is null, MolName keeps its previous value, and that value becomes
            // the event ID.
            if(molRecharge["MolCurrencyType"] != null)
            {
                MolName = molRecharge["MolCurrencyType"];
            }
            PropertyEvent(MolName, molRecharge);
            Debug.LogFormat("MOL充值统计信息发送成功！货币类型：{0}，消费金额：{1}，获得点券：{2}", MolCurrecyStyle, MolCash, MolCoupons);
        }
        // Runs on both the MOL and non-MOL paths, even when no Pay call was made.
        EndRecordAccount();
        StartRecordAccout(Singleton<MainPlayer>.Instance.AccountID);
    }
    #endregion

    #region 商店统计
    /// <summary>
    /// 商店购买统计（一级事件）
    /// </summary>
    /// <param name="resp"></param>
    /// <param name="isSnatchResp"></param>
    public void StoreBuy(msg.BuyStoreGoodsResp resp,bool isSnatchResp)
    {
        
        // With a null resp only the store section is skipped, and a lottery report can still be
        // sent below.
        bool respFlag = false;
        if(resp != null)
        {
            respFlag = true;
        }
        string itemName = string.Empty;
        UInt32 itemId = 0;
        int itemNum = 0;
        double unitPrice = 0.0f;
        Debug.LogFormat("开始商店购买统计！是否为在商店购买：{0}，当前的respFlag:{1}", resp, respFlag);
        if(respFlag)
        {
            msg.StoreType storeId = resp.store_id;
            uint storeTypeId;
            List<msg.BuyStoreGoodsInfo> buyGoodInfo = resp.info;
            List<msg.StoreGoodsInfo> goodsInfo = resp.goods_list;
            Debug.LogFormat("开始商店商品购买统计！商店类型：{0},物品列表长度：{1}", storeId, goodsInfo.Count);
            // Only these four store types are reported. Any other store type skips the item loop.
            switch(storeId)
            {
                case msg.StoreType.ST_OUTLETS:
                case msg.StoreType.ST_ACTIVITY:
                case msg.StoreType.ST_GOAL_SHOW:
                case msg.StoreType.ST_FASHION:
                    storeTypeId = (uint)storeId;
                    Debug.LogFormat("当前的商店id:{0}", storeTypeId);
                    foreach (msg.BuyStoreGoodsInfo item in buyGoodInfo)
                    {
                        itemId = item.pos;
                        itemNum = (int)item.num;
                        Debug.LogFormat("商店购买信息->商店类型：{0}，商品ID：{1}，商品数量：{2}", storeId, itemId, itemNum);
                        // unitPrice is declared outside the loop and is not reset per item.
                        // ST_ACTIVITY has no case here, so for it unitPrice keeps its current
                        // value, which is 0 on the first item.
                        switch (storeId)
                        {
                            case msg.StoreType.ST_OUTLETS:
                                // itemId is the item's pos value, which is used as the goods key
                                // within the store.
                                StoreGoodsData storeGoodsDataOut = GameSystem.Instance.StoreGoodsConfigData.GetStoreGoodsData(storeTypeId, itemId);
                                unitPrice = storeGoodsDataOut.store_good_price;
                                Debug.LogFormat("当前的购买价格->{0}", unitPrice);
                                break;
                            case msg.StoreType.ST_FASHION:
                                // A count of 0 is raised to 1 for fashion and goal-show items, but
                                // not for outlets items.
                                if(itemNum == 0)
                                {
                                    itemNum = 1;
                                }
                                FashionShopConfigItem storeGoodsDataFan = GameSystem.Instance.FashionShopConfig.GetConfig(itemId);
                                List<uint> price = storeGoodsDataFan._costNum;
                                // Adds every entry of the item's cost list. For example, costs
                                // [100, 50] add 150.
                                for(int i= 0;i< price.Count;i++)
                                {
                                    unitPrice += price[i];
                                }
                                Debug.LogFormat("当前的购买价格->{0}", unitPrice);
                                break;
                            case msg.StoreType.ST_GOAL_SHOW:
                                if (itemNum == 0)
                                {
                                    itemNum = 1;
                                }
                                StoreGoodsData storeGoodsDataGoal = GameSystem.Instance.StoreGoodsConfigData.GetStoreGoodsData(storeTypeId, itemId);
                                unitPrice = storeGoodsDataGoal.store_good_price;
                                Debug.LogFormat("当前的购买价格->{0}", unitPrice);
                                break;
                        }
                        // Whatever the store type, the name comes from the goods config keyed by
                        // the same itemId.
                        itemName = GameSystem.Instance.GoodsConfigData.GetgoodsAttrConfig(itemId).name;

                        // An item is reported only with a name, a non-zero count and a non-zero
                        // price; otherwise it is just logged.
                        if (itemName != null && itemNum != 0 && unitPrice != 0)
                        {
                            Umeng.GA.Buy(itemName, itemNum, unitPrice);
                            Debug.LogFormat("购买商店物品成功！商品名：{0}，购买数量：{1}，总价格{2}", itemName, itemNum, unitPrice);
                        }
                        else
                        {
                            Debug.LogFormat("发送购买统计信息失败！原因->itemName:{0},amount:{1},price:{2}", itemName, itemNum, unitPrice);
                        }
                    }
                    break;
            } 
        }
        Debug.LogFormat("是否为夺宝商店回复：{0}，夺宝商店信息是否为空：{1}", isSnatchResp, snatchStoreInfo);
        // The dictionary is created at field initialisation, so the check rests on isSnatchResp.
        // The reads below expect GetSnatchStoreInfo to have stored all three keys, and the
        // indexers and Parse calls throw if it did not.
        if(isSnatchResp && snatchStoreInfo != null)
        {
            itemName = snatchStoreInfo["snatchName"];
            itemNum = int.Parse(snatchStoreInfo["amount"]);
            unitPrice = double.Parse(snatchStoreInfo["price"]);
            Debug.LogFormat("夺宝商店动作：商店名：{0}，购买数量：{1}，夺宝价格：{2}", itemName, itemNum, unitPrice);
            if (itemName != null && itemNum > 0 && unitPrice > 0)
            {
                Umeng.GA.Buy(itemName, itemNum, unitPrice);
                Debug.LogFormat("购买道具成功！道具名：{0}，购买数量：{1}，价格：{2}", itemName, itemNum, unitPrice);
            }
        }
        // Runs whether or not any Buy report was sent.
        EndRecordAccount();
        StartRecordAccout(Singleton<MainPlayer>.Instance.AccountID);
    }


    /// <summary>
    /// 获取夺宝商店名等相关数据
    /// </summary>
    /// <param name="snatchReq">夺宝类型（1或2）</param>
    /// <param name="cost">夺宝价格</param>
    public void GetSnatchStoreInfo(LuaTable snatchReq,UInt32 cost)
    { 
        Debug.LogFormat("=====Luatble取得的值：{0}====", snatchReq["multi"]);
        Debug.LogFormat("======该值的类型为：{0}======", snatchReq["multi"].GetType());
        // Lua numbers arrive boxed as double, so these unboxing casts require numeric "multi" and
        // "type" fields. A missing or non-number field throws.
        double storeMulti = (double)snatchReq["multi"];
        string snatchName = string.Empty;
        int amontNum = 1;
        // Only type 1 is recorded. Returning here, before Clear, leaves any earlier cached lottery
        // info in place.
        if ((double)snatchReq["type"] != 1)
        {
            Debug.LogFormat("当前的购买类型不是点券！{0}", (double)snatchReq["type"]);
            return;
        }
        Debug.LogFormat("当前的multi夺宝类型：{0}", storeMulti);
        // Clearing first keeps the Add calls below from throwing on duplicate keys.
        snatchStoreInfo.Clear();
        // multi 0 means a single draw and 1 means ten draws. Any other value leaves snatchName as
        // an empty string, which still passes the null check below.
        if(storeMulti == 0)
        {
            snatchName = "单次夺宝";

        }
        else if(storeMulti == 1)
        {
            snatchName = "十连夺宝";
        } 
        // snatchName is never null at this point, so in practice cost > 0 decides whether the info
        // is stored. The amount is always 1.
        if(snatchName != null && cost >0)
        {
            snatchStoreInfo.Add("snatchName", snatchName);
            snatchStoreInfo.Add("amount", amontNum.ToString());
            snatchStoreInfo.Add("price", cost.ToString());
            Debug.LogFormat("当前的夺宝类型名称：{0}，数量：{1}，价格：{2}", snatchName, amontNum, cost);
        }
        else
        {
            Debug.LogFormat("获取数据错误！snatchName:{0},amount:{1},price:{2}", snatchName, amontNum, cost);
        }
    }
    #endregion

    #region 新球员购买统计
    public void NewRoleBuy(UInt32 acc_RoleId,double price)
    {
        Debug.Log("开始球员购买统计！");
        // Requires GetNewRoleBuyInfo to have been called with a non-null table; otherwise these
        // key lookups throw.
        UInt32 send_RoleId = luaTableInfo["Role_Id"];
        UInt32 flag = luaTableInfo["Flag"];
        string roleName = string.Empty;
        // On a mismatch the method returns before the profile re-sign at its end.
        if (acc_RoleId != send_RoleId)
        {
            Debug.LogWarningFormat("收发球员购买ID不一致！send:{0},acc:{1}", send_RoleId, acc_RoleId);
            return;
        }
        // A flag other than 1 is only logged, and the report still continues.
        if(flag != 1)
        {
            UmengSDKDebug("当前不是点券购买！flag:{0}", flag);
        }
        // acc_RoleId selects the config entry whose name is reported. The count is fixed at 1.
        RoleBaseData configData = GameSystem.Instance.RoleBaseConfigData2.GetConfigData(acc_RoleId);
        roleName = configData.name;
        Debug.LogFormat("购买的球员为：{0}，购买价格：{1}", roleName, price);
        if (roleName != null && price >0)
        {
            Umeng.GA.Buy(roleName, 1, price);
            Debug.LogFormat("购买成功！球员：{0}，数量：{1},点券价格：{2}", roleName, 1, price);
        }
        else
        {
            Debug.LogFormat("价格读取错误!price:{0}", price);
        }
        EndRecordAccount();
        StartRecordAccout(Singleton<MainPlayer>.Instance.AccountID);
    }

    /// <summary>
    /// 获取要购买的球员的信息->购买球员类型（1=点券买，2=gpool买，3=scoins买）
    /// </summary>
    /// <param name="req"></param>
    public void GetNewRoleBuyInfo(LuaTable req)
    {
        Debug.Log("开始点券购买球员请求信息获取！");
        // Cleared on every call, so a null req leaves the dictionary empty.
        luaTableInfo.Clear();
        if (req != null)
        {
            double roleId = (double)req["role_id"];
            double roleFlag = (double)req["flag"];

            Debug.LogFormat("球员ID:{0},购买类型：{1}", roleId, roleFlag);
            // The cast from double to UInt32 drops any fractional part.
            luaTableInfo.Add("Role_Id", (UInt32)roleId);
            luaTableInfo.Add("Flag", (UInt32)roleFlag);
        }
    }
    #endregion
    #region 新手教程统计
    public void StartStep(UInt32 stepId)
    {
        // Start, fail and finish all build the same name for a stepId, so Umeng can match them up
        // as one level.
        string stepName = GetStepName(stepId);
        Umeng.GA.StartLevel(stepName);
        Debug.LogFormat("开始新手教程步骤：{0}", stepName);
    }

    public void FailStep(UInt32 stepId)
    {
        string stepName = GetStepName(stepId);
        Umeng.GA.FailLevel(stepName.ToString());
        Debug.LogFormat("通过新手教程步骤失败！步骤名：{0}", stepName);
    }

    public void FinishStep(UInt32 stepId)
    {
        string stepName = GetStepName(stepId);
        Umeng.GA.FinishLevel(stepName.ToString());
        Debug.LogFormat("通过新手教程步骤成功！步骤名：{0}", stepName);
    }

    private string GetStepName(UInt32 stepId)
    {
        GuideModule module = GameSystem.Instance.GuideConfig.GetModule(stepId);
        // Example: stepId 3 with module ID 7 and uiName "Main" gives "ModuleID:3_ID:7_UI:Main".
        string stepName = string.Format("ModuleID:{0}_ID:{1}_UI:{2}", stepId, module.ID, module.uiName);
        return stepName;
    }
    #endregion
    #region 获取充值渠道与点券订单号
    /// <summary>
    /// 设置支付渠道：0-AppStore支付,1-googlePlay支付,2-第三方（MOL）支付
    /// </summary>
    /// <param name="channelId"></param>
    public void SetRechargeChannel(UInt32 channelId)
    {
        // Ids other than 0, 1 and 2 leave the previous pay source unchanged.
        switch(channelId)
        {
            case 0:
                _paySourceStyle = GA.PaySource.AppStore;
                Debug.LogFormat("当前支付渠道：{0}", PaySourceStyle);
                break;
            case 1:
                _paySourceStyle = GA.PaySource.Google;
                Debug.LogFormat("当前支付渠道：{0}", PaySourceStyle);
                break;
            case 2:
                _paySourceStyle = GA.PaySource.MOL;
                Debug.LogFormat("当前支付渠道：{0}", PaySourceStyle);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Stores the amounts widened to double. MolCurrencyType is not updated here.
    /// </summary>
    public void SetMolRechargeProperty(float molCash,UInt32 molCoupons,string molCurrency)
    {
        _molCash = molCash;
        _molCoupons = molCoupons;
        _molCurrecyStyle = molCurrency;
    }

    public void SetTokenID(string tokenId)
    {
        Debug.LogFormat("购买的点券token id：{0}",tokenId);
        // Passes when the token has at least one digit anywhere and contains a dot.
        bool checkNum = System.Text.RegularExpressions.Regex.IsMatch(tokenId, @"[0-9]") && tokenId.Contains(".");
        string token = string.Empty;
        if(checkNum)
        {
            string[] strArray = tokenId.Split('.');
            // Keeps the segment after the last dot. For example, "a.b.120" gives "120".
            token = strArray[strArray.Length - 1];
            // Event tokens are reported at once as a Pay, using TimeLimitedRecharge and MolCoupons
            // instead of a TokenID. For example, 299 becomes 2.99.
            if(token.Contains("event"))
            {
                double betCash = TimeLimitedRecharge / 100.0;
                if (betCash != 0)
                {
                    Umeng.GA.Pay(betCash, PaySourceStyle, MolCoupons);
                    Debug.LogFormat("活动购买花费金额：{0}，支付渠道：{1}，获得点券：{2}", betCash, PaySourceStyle, MolCoupons);
                }
                else
                {
                    Debug.LogWarningFormat("当前支付额为{0}，请检查！", betCash);
                }
            }
            else
            {
                // Requires every character of the segment to be a digit. UInt32.Parse can still
                // throw for values above 4294967295.
                bool checkLength = (System.Text.RegularExpressions.Regex.Matches(token, @"[0-9]").Count == token.Length) && (!string.IsNullOrEmpty(token));
                if (checkLength)
                {
                    TokenID = UInt32.Parse(token);
                }
                else
                {
                    Debug.LogWarning("点券订单号长度不匹配！请检查！");
                }
            }
        }
        else
        {
            Debug.Log("Token Id不包含数字，请检查收到的token id!");
        }
    }

    private void SetMolCurrencyType()
    {
        string currecyType = MolCurrecyStyle;
        // Unrecognised strings, including null, leave MolCurrencyType at its previous value.
        switch (currecyType)
        {
            case "THB":
                MolCurrencyType = CurrencyType.THB;
                break;
            case "USD":
                MolCurrencyType = CurrencyType.USD;
                break;
            case "MYR":
                MolCurrencyType = CurrencyType.MYR;
                break;
            case "SGD":
                MolCurrencyType = CurrencyType.SGD;
                break;
            case "IDR":
                MolCurrencyType = CurrencyType.IDR;
                break;
            case "AUD":
                MolCurrencyType = CurrencyType.AUD;
                break;
            case "PHP":
                MolCurrencyType = CurrencyType.PHP;
                break;
            case "VND":
                MolCurrencyType = CurrencyType.VND;
                break;
            case "BRL":
                MolCurrencyType = CurrencyType.BRL;
                break;
            case "TWD":
                MolCurrencyType = CurrencyType.TWD;
                break;
            case "NZD":
                MolCurrencyType = CurrencyType.NZD;
                break;
            case "INR":
                MolCurrencyType = CurrencyType.INR;
                break;
            case "MMK":
                MolCurrencyType = CurrencyType.MMK;
                break;
            default:
                break;
        }
    }

    private void OnApplicationPause(bool isPause)
    {
        // Forwards Unity's pause and resume to Umeng so that session time pauses with the app.
        if (isPause)
        {
            Analytics.onPause();
        }
        else
        {
            Analytics.onResume();
        }
    }

    private void OnApplicationQuit()
    {
        // Signs the profile off before telling the SDK that the process is ending.
        GA.ProfileSignOff();
        Analytics.onKillProcess();
    }

    public void UmengSDKDebug(string info,UInt32 param)
    {
        // info is used as a format string, and param fills its {0} placeholder.
        Debug.LogFormat(info, param);
    }

    #endregion
}
