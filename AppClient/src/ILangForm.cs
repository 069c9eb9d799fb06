/*
 * Declares one parameterless method, SetLanguage, that implementing forms must provide.
 */
namespace AppClient
{
    interface ILangForm
    {
        void SetLanguage();
    }
}
