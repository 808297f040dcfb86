using System;
using SkqExtensions;
using ZnCommon.MyControl;

namespace JalveNo.Frm
{
    /// <summary>
    /// 结帐: card, stored value and voucher, the rest of 应收 in cash; the cash handed over may be more,
    /// and the difference is the change.
    /// </summary>
    public class FrmPosXsJz : FrmInput
    {
        private readonly decimal _hj;
        private readonly decimal? _ye;
        private readonly bool _sale;

        public FrmPosXsJz(decimal hj, decimal? ye, bool sale)
            : base("结帐", new[] { "应收", "刷卡", "储值卡", "代金券", "现金" }, hj.ToString("0.00"), "0", "0", "0", hj.ToString("0.00"))
        {
            _hj = hj;
            _ye = ye;
            _sale = sale;
            Boxes[0].ReadOnly = true;
            Shown += (s, e) => Boxes[4].Focus();
        }

        public decimal Sk { get; private set; }
        public decimal Czk { get; private set; }
        public decimal Djq { get; private set; }
        public decimal Xj { get; private set; }
        public decimal Tje { get; private set; }

        protected override bool Accept()
        {
            Sk = SkqConvert.ToDecimal(Boxes[1].Text);
            Czk = SkqConvert.ToDecimal(Boxes[2].Text);
            Djq = SkqConvert.ToDecimal(Boxes[3].Text);
            decimal cash = SkqConvert.ToDecimal(Boxes[4].Text);
            Xj = Math.Max(0, _hj - Sk - Czk - Djq);
            if (Czk > 0 && _ye == null)
            {
                SkqMess.Message("没有会员,不能使用储值卡!");
            }
            else if (_sale && Czk > _ye)
            {
                SkqMess.Message("储值卡余额不足!");
            }
            else if (cash < Xj)
            {
                SkqMess.Message("付款金额不足!");
            }
            else
            {
                Tje = cash - Xj;
                return true;
            }
            return false;
        }
    }
}
