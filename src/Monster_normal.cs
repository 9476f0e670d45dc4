/*
 * Concrete normal subclass that adds nothing to Monster's behaviour.
 */
using UnityEngine;

public class Monster_normal : Monster
{ 
}
