/*
 * Holds the salary count that the example's status line prints.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public int salary;
}
