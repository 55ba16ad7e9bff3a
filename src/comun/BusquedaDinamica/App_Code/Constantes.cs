/// <summary>
/// Gives fixed success texts for a saved or removed record, plus a single-value mode enum.
/// </summary>
public class Constantes
{
    public static string TraerMensajeInsercion()
    {
        return "Se registró correctamente";
    }

    public static string TraerMensajeEliminacion()
    {
        return "Se eliminó correctamente";
    }
}

public enum Modo
{
    Consulta
}
