/*
 * String names for target types. ALL_TYPES leaves TEST out, so GetTypeByIndex accepts 0 to 3 and
 * throws for any other index.
 */
using UnityEngine;
public class TargetType{

    public static string BARREL = "BarrelTarget";
    public static string STAND_UP = "StandUpTarget";
    public static string TEST = "TestTarget";
    public static string SHIP = "ShipTarget";
    public static string UFO = "UFOTarget";

    public static string[] ALL_TYPES = {BARREL, STAND_UP, SHIP, UFO};

    public static string GetTypeByIndex(int index) {
        return ALL_TYPES [index];
    }

}
