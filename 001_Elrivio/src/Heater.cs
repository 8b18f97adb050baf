using System;using System.Collections.Generic;using System.Globalization;using System.IO;using System.Text;using System.Linq;namespace Elrivio{public class Heater{public enum TCType{N,K}public static double Temperature{get{return _temperature;}}public static double AverageTemperature{get{return _averageTemperature;}}public static bool IsStable{get{return _averageTemperature>(_setPoint-5)&&_averageTemperature<(_setPoint+5);}}public static int SetPoint{get{return _setPoint;}set{_setPoint=value;_disableD=2;}}public static double Slope{get{return _slope;}}public static double SlopeTcc{get{return _slopeTcc;}}public static int Speed{get{return _speed;}set{_speed=value;_speedPoint=0;}}public static double PIDTemperature{get{return _pidTemperature;}}public static double PIDSetpoint{get{return _pidSetpoint;}}public static double P{get{return _p;}}public static double I{get{return _i;}}public static double D{get{return _d;}}public static bool Heating{get{return _heating;}}public static string Info{get{return _info;}}public static bool LimiterError{get;private set;}private static string _logFile=Path.Combine(App.PathLog,"heatinglimiter.log");private const double _gain=109.2;private static double _temperature;private static double _averageTemperature;private static int _setPoint;private static double _slope;private static double _slopeTcc;private static int _speed;private static double _speedPoint;private static double _pidTemperature;private static double _pidSetpoint;private static double _p;private static double _i;private static double _d;private static bool _heating;private static string _info;private static List<double> _listT;private static List<double> _listTcc;private static double _e;private static int _disableD;
// 12 cycles overheat, 10 cycles furnace max, 10 cycles coil max, 10 cycles coil-furnace, 720/3000 coil heating/cooling, 720/720 furnace heating/cooling
private static int _errorOverheat;
// 10 cycles furnace max
private static int _errorTcfMax;
// 10 cycles coil max
private static int _errorTccMax;
// 10 cycles coil-furnace
private static int _errorTccTcf;private static int _errorTcc;
private static int _errorTcf;private static bool _logEnabled;private static bool _logFirstError;private static bool _zelioConnected;public static double Couple(double u)
{u=u/_gain*1000;if(Config.Instance.CoupleType==TCType.K)
{if(u<0)return 0+25.173462*Math.Pow(u,1)+-1.1662878*Math.Pow(u,2)+-1.0833638*Math.Pow(u,3)+-0.8977354*Math.Pow(u,4)+-0.37342377*Math.Pow(u,5)+-0.086632643*Math.Pow(u,6)
+-0.010450598*Math.Pow(u,7)+-0.00051920577*Math.Pow(u,8);else if(u<20.664)return 0+25.08355*Math.Pow(u,1)+0.07860106*Math.Pow(u,2)+-0.2503131*Math.Pow(u,3)+0.0831527*Math.Pow(u,4)+-0.01228034*Math.Pow(u,5)+0.0009804036*Math.Pow(u,6)+-4.41303e-05*Math.Pow(u,7)+1.057734e-06*Math.Pow(u,8)+-1.052755e-08*Math.Pow(u,9);else if(u<54.886)return-131.8058+48.30222*Math.Pow(u,1)+-1.646031*Math.Pow(u,2)+0.05464731*Math.Pow(u,3)+-0.0009650715*Math.Pow(u,4)+8.802193e-06*Math.Pow(u,5)+-3.11081e-08*Math.Pow(u,6);else return 1999;}else{if(u<0)return 0+38.436847*Math.Pow(u,1)+1.1010485*Math.Pow(u,2)+5.2229312*Math.Pow(u,3)+7.2060525*Math.Pow(u,4)+5.8488586*Math.Pow(u,5)+2.7754916*Math.Pow(u,6)+0.77075166*Math.Pow(u,7)+0.11582665*Math.Pow(u,8)+0.0073138868*Math.Pow(u,9);else if(u<20.613)return 0+38.6896*Math.Pow(u,1)+-1.08267*Math.Pow(u,2)+0.0470205*Math.Pow(u,3)+-2.12169e-06*Math.Pow(u,4)+-0.000117272*Math.Pow(u,5)+5.3928e-06*Math.Pow(u,6)+-7.98156e-08*Math.Pow(u,7);else if(u<47.513)return 19.72485+33.00943*Math.Pow(u,1)+-0.3915159*Math.Pow(u,2)+0.009855391*Math.Pow(u,3)+-0.0001274371*Math.Pow(u,4)+7.767022e-07*Math.Pow(u,5);else return 1999;}}public static void Update(){
// считываем текущую фактическую температуру с прибора
_temperature=Config.Instance.IsZelio?Zelio.Instance.Temperature:ElrivioCom.TRef+ElrivioCom.TCouple;
if(_listT==null||_averageTemperature>(_temperature+50)||_averageTemperature<(_temperature-50))_listT=new List<double>(Enumerable.Repeat(_temperature,60));
// заполняем массив значений температуры
_listT.Add(_temperature);
// контроллируем в нем кол-во значений
if(_listT.Count>60)
_listT.RemoveAt(0);
// рассчитываем осредненную температуру
_averageTemperature=_listT.Sum()/_listT.Count;
// рассчитываем среднюю скорость нагрева печи
_slope=App.CalculateSlope(_listT)*120;
// то же и для термопары в катушке
if(_listTcc==null)_listTcc=new List<double>(Enumerable.Repeat(ElrivioCom.TCoupleCoil,60));
_listTcc.Add(ElrivioCom.TCoupleCoil);
if(_listTcc.Count>60)_listTcc.RemoveAt(0);
_slopeTcc=App.CalculateSlope(_listTcc)*120;
// если мы находимся не в режиме ручной регулировки
if(FormHeater.Manual)return;
// текущая точка равна установленной температуре
_pidSetpoint=_setPoint;
// рассчитываем осредненную текущую точку
var avg=_listT.Skip(Math.Max(0,_listT.Count-Config.Instance.PIDAveragingTime*2)).Take(Config.Instance.PIDAveragingTime*2).ToList();
_pidTemperature=avg.Sum()/avg.Count;
// если задано увеличение скорости и контроллер работает не в Zelio
if(_speed>0&&!Config.Instance.IsZelio){
// но при этом установленная рассчитанная точка равна 0 - устанавливаем точкой отсчета текущую температуру
if(_speedPoint==0)_speedPoint=_pidTemperature;
// если установленная точка отличается от рассчитанной менее чем на 2 градуса,
if(Math.Abs(_pidSetpoint-_speedPoint)<2){
// сбрасываем скорость - ПИД выйдет на стабилизацию
_speed=0;_speedPoint=0;
}else{
// иначе подвигаем рассчетную точку на 1/120 от скорости в сторону установленной
_speedPoint+=Math.Sign(_pidSetpoint-_speedPoint)*_speed/120.0;
// результат устанавливаем результатом для ПИД-регулятора
_pidSetpoint=_speedPoint;
}}
// у нас есть рассчитанная рабочая точка, получаем для нее коэффициенты ПИД-регулятора
var pid=Elrivio.PID.Get((int)_pidSetpoint);
// текущая результирующая ШИМ = 0
int pwm=0;
// если они не заданы для данного диапазона
if(pid==null){
// выводим что для данной температуры нет коэффициентов и все обнуляем
_info="---";_d=_i=_p=0;
}else{
// иначе выводим их на дисплей
_info=pid.ToString();
// далее следит за переходом печи в нагрев или стабилизацию
if(!_heating&&Math.Abs(_pidSetpoint-_pidTemperature)>(pid.Threshold*2)){
// печь начала процесс нагрева: отклонение от установленной температуры более 2 порогов, на 2 цикла отключаем D
_heating=true;
_disableD=2;
}
if(_heating&&Math.Abs(_pidSetpoint-_pidTemperature)<pid.Threshold&&_slope<=pid.Slope){
// печь вышла на стабилизацию: отклонение менее порога и скорость нагрева не выше заданной, на 2 цикла отключаем D
_heating=false;
_disableD=2;
}
// вычисляем относительную ошибку для нагревателя как разность установленной температуры
// и текущей текущий (фактической) температуры
double dt=_pidSetpoint-_pidTemperature;
// в режиме нагрева уменьшаем ошибку на порог, который есть коэффицент для данного диапазона в настройках
double e=dt-(_heating?pid.Threshold:0);
_p=pid.P*e;
// нижняя граница пропорциональной составляющей
if(_p<pid.Pmin)_p=pid.Pmin;
// верхняя граница пропорциональной составляющей
if(_p>pid.Pmax)_p=pid.Pmax;
// рассчитываем результат интегральной составляющей
_i+=pid.I*e;
// нижняя граница интегральной составляющей
if(_i<pid.Imin)_i=pid.Imin;
// верхняя граница интегральной составляющей
if(_i>pid.Imax)_i=pid.Imax;
// рассчитываем результат дифференциальной составляющей
_d=pid.D*(e-_e);
// запоминаем текущий результат относительной ошибки
_e=e;
// если начали работу, выключаем D
if(_disableD>0){_d=0;_disableD--;}
// нижняя граница дифференциальной составляющей
if(_d<pid.Dmin)_d=pid.Dmin;
// верхняя граница дифференциальной составляющей
if(_d>pid.Dmax)_d=pid.Dmax;
// рассчитываем результирующую ШИМ
pwm=(int)(_p+_i+_d);
// если прогревается катушка, то пропорционально сокращаем ШИМ в момент приближения к порогу (1080)
if(ElrivioCom.TCoupleCoil>1080-Config.Instance.HiddenSoftOverheatingThreshold)pwm=(int)((1080-ElrivioCom.TCoupleCoil)/Config.Instance.HiddenSoftOverheatingThreshold*pwm);
// если значение нагрева больше, чем ограничено в конфиге, устанавливаем его максимальным
if(pwm>Config.Instance.MaxPwm)pwm=Config.Instance.MaxPwm;
// если ПИД считает нагрев отрицательным - сбрасываем его до нуля
if(pwm<0)pwm=0;
// включен контроль за ошибками ПИД-регулятора
if(_logEnabled&&Config.Instance.HeaterHeatingLimiter){
// сбрасываем флаг ошибки
bool error=false;
if(ElrivioCom.TCoupleRaw>1200){
// если ПИД-регулятор не остановил печь
if(_errorTcfMax++>10){
if(_errorTcfMax==12)if(!App.IsIDE)FormAlarm.Alarm(Msg.Heater.ErrorTcfMax);
// применяем аварийное выключение, обнуляем ШИМ и запускаем алармовый флаг
pwm=0;error=true;
}}else	_errorTcfMax=0;
if(ElrivioCom.Version!="2.1"){
if(ElrivioCom.TCoupleCoil>1080&&_errorTccMax<10){
// если ПИД-регулятор не остановил печь
if(_errorOverheat++>12){
if(_errorOverheat==14)if(!App.IsIDE)FormAlarm.Alarm(Msg.Heater.ErrorOverheat);
// применяем аварийное выключение, обнуляем ШИМ и запускаем алармовый флаг
pwm=0;error=true;
}}else	_errorOverheat=0;
if(ElrivioCom.TCoupleCoil>1200){
if(_errorTccMax++>10){
if(_errorTccMax==12)if(!App.IsIDE)FormAlarm.Alarm(Msg.Heater.ErrorTccMax);
pwm=0;error=true;
}}else	_errorTccMax=0;
if(ElrivioCom.TCoupleCoil<ElrivioCom.TCoupleRaw-40)
{
if(_errorTccTcf++>10)
{
if(_errorTccTcf==12)if(!App.IsIDE)FormAlarm.Alarm(Msg.Heater.ErrorTccTcf);
pwm=0;error=true;
}}else	_errorTccTcf=0;
	
if(Math.Abs(dt)>5&&_errorTccMax<10){
if(dt>0&&_slopeTcc<2&&ElrivioCom.TCoupleCoil<1080-Config.Instance.HiddenSoftOverheatingThreshold){
if(_errorTcc++>720){	
if(_errorTcc==722)if(!App.IsIDE)FormAlarm.Alarm(Msg.Heater.ErrorTccHeating);
pwm=0;error=true;
}}else if(dt<0&&ElrivioCom.TCoupleCoil>55&&_slopeTcc>-2&&(ElrivioCom.TCoupleCoil>5||ElrivioCom.TCouple>5)&&(ElrivioCom.InFurnaceOpened||ElrivioCom.TCoupleCoil>200)){
if(_errorTcc++>3000){
if(_errorTcc==3002)if(!App.IsIDE)FormAlarm.Alarm(Msg.Heater.ErrorTccCooling);
pwm=0;error=true;
}}else _errorTcc=0;
}else _errorTcc=0;}
if(Math.Abs(dt)>5&&_errorTcfMax<10){
if(dt>0&&_slope<2){
if(_errorTcf++>720){
if(_errorTcf==722)if(!App.IsIDE)FormAlarm.Alarm(Msg.Heater.ErrorTcfHeating);
pwm=0;error=true;
}}else if(dt<0&&ElrivioCom.TCoupleRaw>55&&_slope>-2&&(ElrivioCom.Version!="2.1"&&ElrivioCom.TCoupleCoil>5||ElrivioCom.TCoupleRaw>5)&&(ElrivioCom.InFurnaceOpened||ElrivioCom.TCoupleRaw>200)){
if(_errorTcf++>720){
if(_errorTcf==722)if(!App.IsIDE)FormAlarm.Alarm(Msg.Heater.ErrorTcfCooling);
pwm=0;error=true;
}}else	_errorTcf=0;
}else	_errorTcf=0;
// LimiterError - флаг эксклюзивного перехода ПИДа к аварийному выключению через значение ШИМ =0
LimiterError=error;
// заполняем лимитерлог
string dta=Extension.F("{0:0.0};{1:0.000};{2:0.000};{3:0.000};{4};{5:0.000};{6:0.000};{7:0.000}"+";{8:0.000};{9};{10};{11};{12};{13};{14}",e,_p,_i,_d,pwm,_slopeTcc,_slope,ElrivioCom.TCoupleCoil,ElrivioCom.TCoupleRaw,_errorOverheat,_errorTccMax,_errorTcfMax,_errorTccTcf,_errorTcc,_errorTcf
	);
using(StreamWriter writer=new StreamWriter(_logFile,true)){
writer.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss")+";"+dta);
}
// при первой ошибке сбрасываем флаг и сохраняем копию лога
if(_logFirstError&&error){
_logFirstError=false;
File.Copy(_logFile,Path.Combine(App.PathLog,Extension.F("heatinglimiter{0:yyyyMMddHHmmss}.log",DateTime.Now)));
}}}if(Config.Instance.IsZelio){
// для случая работы с контроллером Zelio - передаем ему параметры
// флаг соединения Zelio
// если это первый запуск
if(!_zelioConnected){
// сбрасываем флаг в положительный результат
_zelioConnected=true;
// и подключаемся к COM-порту Zelio
Zelio.Instance.Connect(Config.Instance.ZelioPort);
// далее сверяем, какой порт установлен
}
// если porttozelio изменил свое значение, то запускаем заново с новым COM-портом.
if(Config.Instance.ZelioPort!=Zelio.Instance.ComPort){
_zelioConnected=false;
Zelio.Instance.Disconnect(false);
}else{
// если сменилась уставка установленной температуры
if(_setPoint!=Zelio.Instance.Setpoint&&(_disableD>0||Zelio.Instance.Ramp==0)){
Zelio.Instance.SetPoint(_setPoint);
if(_setPoint>0&&!ElrivioCom.OutCooling)ElrivioCom.OutCooling=true;
}
// если сменилась уставка скорости установленной температуры
if(_speed!=Zelio.Instance.Ramp)Zelio.Instance.SetRamp(_speed);
Zelio.Instance.GetStatus();
}
// если это не Zelio
}else{
// если соединение Zelio все еще в работе, сбрасываем его и отсылаем к дисконнекту
if(_zelioConnected){
_zelioConnected=false;
Zelio.Instance.Disconnect(false);
}
// если значение ШИМ изменилось - записываем его в контроллер печи
if(ElrivioCom.Heater!=pwm)ElrivioCom.Heater=pwm;
}}public static void LogStart(){File.Delete(_logFile);using(StreamWriter writer=new StreamWriter(_logFile,true)){writer.WriteLine("Date;PID error;P;I;D;PWM;Coil slope;Furnace slope;Coil;Furnace;Overheat error (12);Coil max error (10);Furnace max error (10);Coil-Furnace error (10);Coil error (+720/-3000);Furnace error (+720/-720)");}_logEnabled=true;_logFirstError=true;}public static void LogStop(){_logEnabled=false;}}}
