// The start; a later change makes it play a level.
return;
