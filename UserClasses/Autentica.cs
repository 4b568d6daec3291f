/*
 * Defines an authentication contract and a class implementing it whose check rejects every
 * credential.
 */
namespace UserClasses
{
    public class Autentica:IAutentica
    {
        public string msgError { get; set; }
        public bool autenticaOther(string login, string password)
        {
            // Clears msgError, then returns false for any login and password, null included.
            msgError = "";
            return false;
        }

        public Autentica()
        {

        }
    }
    interface IAutentica
    {
        bool autenticaOther(string login, string password);
    }
}
