/*
 * Ends the timed effects of trump cards and clears trump counters. Each magic coroutine plays
 * MagicSound with one of two particle effects, waits a fixed time, stops both and clears that
 * card's Tmagic flag, and most also clear its Tcards flag. Being iterators, they do nothing until
 * started as coroutines. FullTrumpReset is the bulk clear that CountDown calls at the end of every
 * round.
 */
using System.Collections;
using UnityEngine;

public partial class Rules : MonoBehaviour
{
    /// <summary>
    /// Zeroes all 22 Tcardsint slots, 0 through 21, so the array must hold at least 22 entries.
    /// </summary>
    public void FullTrumpReset()
    {
        Tcardsint[0] = 0;
        Tcardsint[1] = 0;
        Tcardsint[2] = 0;
        Tcardsint[3] = 0;
        Tcardsint[4] = 0;
        Tcardsint[5] = 0;
        Tcardsint[6] = 0;
        Tcardsint[7] = 0;
        Tcardsint[8] = 0;
        Tcardsint[9] = 0;
        Tcardsint[10] = 0;
        Tcardsint[11] = 0;
        Tcardsint[12] = 0;
        Tcardsint[13] = 0;
        Tcardsint[14] = 0;
        Tcardsint[15] = 0;
        Tcardsint[16] = 0;
        Tcardsint[17] = 0;
        Tcardsint[18] = 0;
        Tcardsint[19] = 0;
        Tcardsint[20] = 0;
        Tcardsint[21] = 0;
    }
    private IEnumerator MagicianMagic()
    {
        MagicSound.Play();
        MagicEffect.Play();
        yield return new WaitForSeconds(5);
        MagicSound.Stop();
        MagicEffect.Stop();
        Tcards[1] = false;
        Tmagic[1] = false;
    }
    private IEnumerator EmperorMagic()
    {
        MagicSound.Play();
        MagicEffect.Play();
        yield return new WaitForSeconds(5);
        MagicSound.Stop();
        MagicEffect.Stop();
        Tcards[4] = false;
        Tmagic[4] = false;
    }
    /// <summary>
    /// Unlike the others, it waits 3 seconds instead of 5, leaves Tcards[11] set, zeroes justiceint
    /// before playing, and hides AdvText2 when done.
    /// </summary>
    private IEnumerator JusticeMagic()
    {
        justiceint = 0;
        MagicSound.Play();
        MagicEffect2.Play();
        yield return new WaitForSeconds(3);
        MagicSound.Stop();
        MagicEffect2.Stop();
        Tmagic[11] = false;
        AdvText2.SetActive(false);
    }
    private IEnumerator DevilMagic()
    {
        MagicSound.Play();
        MagicEffect.Play();
        yield return new WaitForSeconds(5);
        MagicSound.Stop();
        MagicEffect.Stop();
        Tcards[15] = false;
        Tmagic[15] = false;
    }
    private IEnumerator SunMagic()
    {
        MagicSound.Play();
        MagicEffect2.Play();
        yield return new WaitForSeconds(5);
        MagicSound.Stop();
        MagicEffect2.Stop();
        Tcards[19] = false;
        Tmagic[19] = false;
    }
}
