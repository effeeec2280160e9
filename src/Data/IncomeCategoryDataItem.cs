/*
 * Supplies the income variant of the settle-category item: a fixed cache key of "income" and, as
 * its database item, the DBIncomeCategoryDataItem reached through the shared DataManager's
 * DBDataItem.
 */
using App.Data.Database;
using Common.Manager;

namespace App.Data
{
    /// <summary>
    /// 収入カテゴリ情報管理
    /// </summary>
    public class IncomeCategoryDataItem : SettleCategoryDataItem
    {
        public override string CacheKey { get { return "income"; } }

        public IncomeCategoryDataItem()
        {
        }

        public override DBSettleCategoryDataItem GetDBItem()
        {
            return DataManager.GetInstance().DataItem<DBDataItem>()
                                .DataItem<DBIncomeCategoryDataItem>();
        }
    }
}
