namespace SK0501
{
    static class modMessage
    {
        public const string gstrMsg商品未登録 = "商品が未登録です。";
    }
}
