namespace PO
{
    /// <summary>
    /// 모든 LoginModule 을 상속하는 객체들을 생산한다
    /// </summary>
    public class LoginModuleFactory
    {
        public static LoginModule create(LoginModuleType type, UI.TitleUI title_ui = null)
        {
            LoginModule login_module = null;
            // Every type other than FastPass gets the module that uses the title UI.
            if(type == LoginModuleType.FastPass)
                login_module = new LoginModule_FastPass();
            else
                login_module = new LoginModule_DevLS(title_ui);

            return login_module;
        }
    }

}
// namespace PO
