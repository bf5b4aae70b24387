//战绩
public class UIRecordPanel : UIBaseItemListPanel<ViReceiveDataArrayNode<ReceiveDataGameResultProperty>, PlayerRecordItem>
{

}
