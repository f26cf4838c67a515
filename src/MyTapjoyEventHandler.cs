using UnityEngine;

/// <summary>
/// Обработчик событий Tapjoy
/// </summary>
[System.Serializable]
public class MyTapjoyEventHandler : TapjoyEventListener
{
    public MyTapjoyEventHandler()
    {
    }

    /// <summary>
    /// Инициализация
    /// </summary>
    public override void Awake()
    {
        // Removes the whole object on wake; Unity defers this to frame end.
        Destroy(gameObject);
    }
}
