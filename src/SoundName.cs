/*
 * Names the game's sounds, starting from drop at 0. Every later value follows declaration order,
 * so inserting or reordering a name shifts the number of every name after it.
 */
using UnityEngine;

    public enum SoundName
    {
        /// <summary>
        /// For example, buttonpress, played when a drag starts, is 9, and dragdrop is 33.
        /// </summary>
        drop = 0, injection_break, scissor_cut, sprinkle, wipping, B_P, heart_beat, injection,
        tharmometre, buttonpress, flashlightSwitch, gameplay, mainmenu, pop_up_close,
        pop_up_open, selection, breath, ecg, baby_crying, 
        skin_cut, bandage, blood_sucking, cotton, marker, remove_layer,
        spray, stich, gelspread, tube, ultrasound_scan, hurry_up, ouchithurt,
        critikle_condition, dragdrop, puch, logo, its_a_boy, its_a_girl,
        its_twin, beep_heart, eat, milk, blenderOn, blenderoff, drinking, babycry,
        babysmile, kidSmile, babyshower, soapOrShampo, lotionDrop, lotionrub, toySound1,
        toySound2, toysound3, triplet, anna, babyiscomingout, becareful, BuyMedicineForSurgery,
        chooseyourfavourite, delicious, elizebath, feedmommy, its_emergency, itsNormal, timetosleep,
        mommyfeelingsotried, singleBaby, tasty, tripleBabies, twinbabies, Yummy

};
