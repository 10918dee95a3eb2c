/*
 * Plain record for one store item's grid, price, level range, sale window, discount and purchase
 * limits, which GetData turns into a Lua table through LuaTool.
 */
using LuaInterface;

public class StoreGoodsData
{
    public int store_good_grid;
    public int store_good_id;
    public int store_good_num;
    public int store_good_consume_type;
    public int store_good_price;
    public int store_goods_weight;

    public int apply_min_level;
    public int apply_max_level;
	public uint is_sell;
	public long start_date;//开始时间 
	public long limit_date;//限制时间
    public double discount;//折扣

    public uint daily_limit;//每天限制购买次数
    public uint forever_limit;//终身限制购买次数
    public string output_description;//描述说明

    public StoreGoodsData()
    {

    }

    /// <summary>
    /// Private, so only code inside this class can call it directly.
    /// </summary>
    LuaTable GetData()
    {
        return LuaTool.GetLuaTable<StoreGoodsData>(this);
    }

}
