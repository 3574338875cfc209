using UnityEngine;

/// <summary>
/// The shop's icon chooser under its other name: Shop fills the three slots, cycles the hit icons and
/// keeps the middle one as Avatar.ButtonFlowerYoung.
/// </summary>
public class Shopping_Button : Shop {
}
