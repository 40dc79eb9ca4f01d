-- 服装开单辅助工具：复制销售单的存储过程。在每个账套库中执行一次。
-- @Vchcode 源单据内码，@VchcodeNew 新单据内码，@Vchtype 单据类型，@OperID 制单人，@BtypeID 目标客户
CREATE PROCEDURE dbo.CopySaleBillM
    @Vchcode bigint,
    @Vchtype int,
    @VchcodeNew bigint,
    @OperID varchar(50),
    @BtypeID varchar(50)
AS
BEGIN
  INSERT INTO dbo.SaleBill (
    [BillType], [VchType], [Vchcode], [Draft], [Redold], [Date], [Number], [BtypeId], [BranchId],
    [BranchId2], [EtypeId], [KtypeId], [KtypeId2], [IfCheck], [Checke], [Period], [RedWord], [Account],
    [InputNo], [Qty], [Total], [InvoiceTag], [InvoiceTotal], [Dtypeid], [VipCardID], [VipDiscount],
    [BarterType], [InputNO1], [InputNO2], [InputNO3], [InputNO4], [InputNO5], [CheckAndAccept],
    [IfTally], [LimitTime], [DlyVchcode], [ZdDiscount], [ZdDiscountprice], [Preferential],
    [AcceptState], [AtypeId], [AtypeTotal], [ExpandId], [BackMoney], [IsExported], [Flag], [YSYFTotal],
    [ForeignVchcode], [AccountTime], [SiteId], [RetailBackFlag], [CurrUnDoIntegral],
    [LastUnDoIntegral], [VerifyFlow], [LJYSYFTotal], [ForeVIPBalance], [OrderList], [Summary],
    [SkipFlag], [Comment], [Xw_Vsf1], [Xw_Vsf2], [Xw_Vsf3], [Xw_Vsf4], [Xw_Vsf5], [Btypeid2],
    [BranchId3], [PHID], [PrintNum], [checkdate], [TypeItem], [SourceVchType], [BillSource],
    [OgnVchCode], [NtfList], [Transit], [Address], [LinkMan], [LinkTel], [CreateDate], [Ems],
    [EMSAddTel])
  SELECT
    [BillType], @Vchtype, @VchcodeNew, [Draft], [Redold], [Date], [Number], @BtypeID, [BranchId],
    [BranchId2], [EtypeId], [KtypeId], [KtypeId2], [IfCheck], [Checke], [Period], [RedWord], [Account],
    @OperID, [Qty], [Total], [InvoiceTag], [InvoiceTotal], [Dtypeid], [VipCardID], [VipDiscount],
    [BarterType], [InputNO1], [InputNO2], [InputNO3], [InputNO4], [InputNO5], [CheckAndAccept],
    [IfTally], [LimitTime], [DlyVchcode], [ZdDiscount], [ZdDiscountprice], [Preferential],
    [AcceptState], [AtypeId], [AtypeTotal], [ExpandId], [BackMoney], [IsExported], [Flag], [YSYFTotal],
    [ForeignVchcode], [AccountTime], [SiteId], [RetailBackFlag], [CurrUnDoIntegral],
    [LastUnDoIntegral], [VerifyFlow], [LJYSYFTotal], [ForeVIPBalance], [OrderList], [Summary],
    [SkipFlag], [Comment], [Xw_Vsf1], [Xw_Vsf2], [Xw_Vsf3], [Xw_Vsf4], [Xw_Vsf5], [Btypeid2],
    [BranchId3], [PHID], [PrintNum], [checkdate], [TypeItem], [SourceVchType], [BillSource],
    [OgnVchCode], [NtfList], [Transit], [Address], [LinkMan], [LinkTel], [CreateDate], [Ems],
    [EMSAddTel]
  FROM dbo.SaleBill WHERE [Vchcode] = @Vchcode;

  INSERT INTO dbo.SaleBillData ([Vchcode], [PtypeId], [Qty], [Price], [Total])
  SELECT @VchcodeNew, [PtypeId], [Qty], [Price], [Total]
  FROM dbo.SaleBillData WHERE [Vchcode] = @Vchcode;
END
