/*
 * Three account types, TikTok, RPS and OKA, taking the default values 0 to 2.
 */
using UnityEngine;

public enum AccountTypePrivacyPolicy
{
    TikTok, RPS, OKA
}
