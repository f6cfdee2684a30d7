// The start: plays the engine's part for both scripts, driven by the lines typed in.
using System;
using UnityEngine;

var newspaper = new NewspaperAnimationController();
new TimePeriod();
var clock = TimePeriod.instance;
int ticks = 0;
clock.OnTick += () => ticks++;
clock.OnPeriodEnd += () => Console.WriteLine($"period {clock.currentPeriod} ends");
newspaper.SetOnHideComplete(() => Console.WriteLine("newspaper hidden"));

string line;
while ((line = Console.ReadLine()) != null) {
    var words = line.Split(' ');
    if (words[0] == "wait") Time.Advance(float.Parse(words[1]));
    else {
        // A message: a method name and an optional whole number.
        object value = words.Length > 1 ? int.Parse(words[1]) : null;
        newspaper.SendMessage(words[0], value);
        clock.SendMessage(words[0], value);
    }
    Console.WriteLine($"{Time.time} s, {ticks} ticks, period {clock.currentPeriod}, triggers: {string.Join(" ", newspaper.GetComponent<Animator>().triggers)}");
}
