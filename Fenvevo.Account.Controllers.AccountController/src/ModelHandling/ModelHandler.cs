namespace Fenvevo.Account.Controllers.AccountController.ModelHandling
{
    /// <summary>
    /// Process-wide holder of the account model group handler; the model file is loaded when the
    /// instance is first created.
    /// </summary>
    public class ModelHandler
    {
        private static readonly object instanceLock = new object();
        private static ModelHandler theOnlyOneInstance;
        private readonly AccountModelGroupHandler accountGroupModelHandler;

        private ModelHandler()
        {
            accountGroupModelHandler = new AccountModelGroupHandler();
            accountGroupModelHandler.Init();
        }

        public static ModelHandler GetModelHandler()
        {
            lock (instanceLock)
            {
                if (theOnlyOneInstance == null)
                {
                    theOnlyOneInstance = new ModelHandler();
                }
                return theOnlyOneInstance;
            }
        }

        public AccountModelGroupHandler AccountGroupModelHandler
        {
            get { return accountGroupModelHandler; }
        }

        public AccountModelGroupHandler GetAccountModelGroupHandler()
        {
            return accountGroupModelHandler;
        }
    }
}
