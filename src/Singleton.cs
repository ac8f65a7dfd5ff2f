/// <summary>
/// Keeps one instance of T, made on the first call to getInstance.
/// </summary>
public class Singleton<T> where T : class, new()
{
    //a unica instancia
    private static T instance;

    //devolve a instancia, criando na primeira chamada
    public static T getInstance()
    {
        if (instance == null)
        {
            instance = new T();
        }
        return instance;
    }
}
