// Does Unity's part: builds the levels, runs the frames and turns typed commands into a player's input.
using System;
using UnityEngine;

var anfitrion = new Anfitrion(args.Length > 0 ? int.Parse(args[0]) : 0);
string linea;
while (!Motor.Terminado && (linea = Console.ReadLine()) != null) anfitrion.Orden(linea);
