using UnityEngine;

/// <summary>
/// The rotating script under the name that MainMenu uses for the jungle dial.
/// </summary>
public class BikeRotationScript : LevelsRotatingScript {
}
