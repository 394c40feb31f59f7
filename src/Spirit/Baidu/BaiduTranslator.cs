namespace Spirit.Baidu
{
    public class BaiduTranslator
    {
    }
}
